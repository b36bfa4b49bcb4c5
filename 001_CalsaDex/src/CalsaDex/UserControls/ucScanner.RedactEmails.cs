/*
 * Walks the checked rows of dataGridView4 and, for each, gathers the selected rows that share its
 * three identity cells (5, 6 and 7) into one group of lower-cased addresses from cell 2. That
 * group goes to outlook.ReplaceText together with cell 15. When the call returns true, the group's
 * rows are removed from a copy of the grid's table by RemoveMatchingRows, and its
 * address-to-cell-1 pairs go to AddIdentitiesToCustomVault. Cell 14 splits rows into two branches,
 * and each branch leaves out selected rows whose cell 14 holds the opposite flag. The copy is
 * bound back to the grid only after the loop, followed by the closing dialogs, the summary and a
 * selection reset, with the outlook instance, m_isCanceled, m_TotalItemCount and
 * m_RedactedItemCount shared with the rest of the control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		/// <summary>
		/// A callerId of 21 skips the selection check, the confirmation and every closing message
		/// box, and any other value shows them. Failures inside are logged and never rethrown to
		/// the caller.
		/// </summary>
		private void RedactSelectedEmails(int callerId)
		{
			// The labels are cleared before any check, so even a run that ends at the confirmation
			// leaves them empty.
			ClearTaskLabels4();
			bool anyChecked = false;
			List<string> recipients = new List<string>();
			List<int> handledRows = new List<int>();
			// The confirmation text is assembled from loaded resource texts: a first line, an
			// optional middle part, a closing part and a trailing string.
			string prompt = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971183338)) + Environment.NewLine;
			string extraPrompt = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623918537));
			// The middle part is added only while pnlAdditionalInfo is visible.
			prompt = pnlAdditionalInfo.Visible ? prompt + extraPrompt : prompt;
			prompt += lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942181823));
			prompt += cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236504486);
			try
			{
				// For any caller but 21, an empty gridHeader5 selection or a No answer ends the
				// method before outlook, the progress bar or the grid are touched.
				if (callerId != 21)
				{
					if (gridHeader5.GetSelectedCount() == 0)
					{
						cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -277897188)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						return;
					}
					if (cMessageBox.Show(prompt, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.No)
					{
						return;
					}
				}
				anyChecked = false;
				// outlook lives in a field and is created only on first use, so later runs reuse
				// the same instance; RedactChar is still copied from cGlobal on every run.
				if (outlook == null)
				{
					outlook = new cOutlook();
				}
				// Progress events from outlook are routed to OnOptionalProgress.
				outlook.RedactProgress += new cOutlook.delRedactProgress(OnOptionalProgress);
				outlook.RedactChar = ElreTia.cGlobal.RedactChar;
				recipients = new List<string>();
				handledRows = new List<int>();
				// The loop condition reads m_isCanceled before each row, so setting it to true
				// during a run stops the work before the next row; the flag also selects the
				// closing message.
				m_isCanceled = false;
				pbRedact.Value = 0;
				pbRedact.Maximum = 100;
				pnlRedactInfo.Visible = false;
				lblRedactTitle.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488763293)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653272664);
				lblCurrentItem.Text = string.Empty;
				lblStatus.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394638468));
				// Lets the form repaint the reset labels and progress bar before the loop starts.
				Application.DoEvents();
				// If the grid has no data source, results stays this new empty table, and that is
				// what gets bound to the grid after the loop.
				DataTable results = new DataTable();
				if (dataGridView4.DataSource != null)
				{
					// Works on a copy of every row of the bound table, the ones the view's filter
					// hides too, with the view's filter and sort; the grid is rebound to this copy
					// after the loop.
					results = CopyWithView((DataTable)dataGridView4.DataSource);
				}
				// itemNumber counts each checked row with a non-null cell 14 and is raised before
				// the handled-row check, so in the first branch three checked rows, where the
				// third was already grouped with the first, still show the item numbers 1, 2 and
				// 3.
				int itemNumber = 0;
				// Rows are only removed from results, never from the grid, during this loop, so
				// the grid indexes kept in handledRows and read from GetSelectedRows keep pointing
				// at the same rows until the rebind below.
				for (int rowIndex = 0; rowIndex < dataGridView4.Rows.Count && !m_isCanceled; rowIndex++)
				{
					DataGridViewRow row = dataGridView4.Rows[rowIndex];
					// Cell 0 is the check box, and a null or false value skips the row. A non-null
					// value that is not a bool makes the cast throw, which ends the run in the
					// catch block.
					if (row.Cells[0].Value == null || !(bool)row.Cells[0].Value)
					{
						continue;
					}
					anyChecked = true;
					// A checked row counts toward anyChecked even when its cell 14 is null and the
					// row is skipped, so such rows lead to the completion message rather than the
					// nothing-checked one.
					if (row.Cells[14].Value == null)
					{
						continue;
					}
					// A false cell 14 runs this block and a true one runs the else block. A value
					// Convert.ToBoolean cannot read throws and ends the run.
					if (!Convert.ToBoolean(row.Cells[14].Value))
					{
						itemNumber++;
						lblStatus.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540084334)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1063950142) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009154422)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 358002309) + itemNumber + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37854815);
						lblCurrentItem.Text = row.Cells[11].Value.ToString() + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002472339);
						// Rows that the inner loop already placed into an earlier group are
						// skipped here, after the status labels have been updated.
						if (handledRows.Contains(rowIndex))
						{
							continue;
						}
						string matchList = string.Empty;
						int identityCount = 0;
						Dictionary<string, string> items = new Dictionary<string, string>();
						// Cells 5, 6 and 7 form the identity that groups rows. Cell 15 goes to
						// ReplaceText as is, cell 1 is the id kept per address, and cell 2 is the
						// address. ToString on a null cell throws and ends the run.
						string identityType1 = row.Cells[5].Value.ToString();
						string identityValue = row.Cells[6].Value.ToString();
						string identityType2 = row.Cells[7].Value.ToString();
						string extraValue = row.Cells[15].Value.ToString();
						string itemId = row.Cells[1].Value.ToString();
						string address = row.Cells[2].Value.ToString();
						// Addresses are compared without regard to case through the lower-cased
						// keys in recipients, and an empty address is kept as it is.
						string addressKey = address;
						if (!string.IsNullOrEmpty(addressKey))
						{
							addressKey = addressKey.ToLower();
						}
						recipients.Add(addressKey);
						// items keeps the address as written. A later address is added only when
						// its lower-cased key is not yet in recipients, so Add never meets a
						// duplicate key within one group.
						items.Add(address, itemId);
						// The Select filter is built from the identity and this row's address,
						// each passed through Replace first, and the number of rows it returns
						// starts identityCount.
						DataRow[] matches = results.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813655859)
							+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113425066), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734084656))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521803411)
							+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187339746), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917819060))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 489132941)
							+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162661315), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381989552))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -827996359)
							+ address.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236555342), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539947514))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236820740));
						if (matches != null)
						{
							identityCount += matches.Length;
						}
						// matchList starts with this row's address between two loaded strings and
						// grows by one wrapped address per new recipient. It is later placed
						// inside the removal filter.
						matchList = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100244574) + Convert.ToString(row.Cells[2].Value) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236474675);
						// Partners are searched only among rows selected in gridHeader5, whose
						// keys are read as grid row indexes. With an empty selection, as can
						// happen for callerId 21, each group holds only its own row.
						foreach (DictionaryEntry entry in gridHeader5.GetSelectedRows())
						{
							int otherIndex = Convert.ToInt32(entry.Key);
							DataGridViewRow otherRow = dataGridView4.Rows[otherIndex];
							// This branch leaves out selected rows whose cell 14 is true, so rows
							// with a false or null cell 14 can join.
							if (otherRow.Cells[14].Value != null && Convert.ToBoolean(otherRow.Cells[14].Value))
							{
								continue;
							}
							string otherType1 = otherRow.Cells[5].Value.ToString();
							string otherValue = otherRow.Cells[6].Value.ToString();
							string otherType2 = otherRow.Cells[7].Value.ToString();
							// The identity comparison is exact and case-sensitive on all three
							// cells, unlike the address check below.
							if (identityType1 == otherType1 && identityValue == otherValue && identityType2 == otherType2)
							{
								// The current row, when selected, matches itself here and is
								// marked too. That is harmless because it is already past the
								// handled check, and its key is already in recipients.
								if (!handledRows.Contains(otherIndex))
								{
									handledRows.Add(otherIndex);
								}
								string otherAddress = Convert.ToString(otherRow.Cells[2].Value);
								string otherKey = otherAddress;
								if (!string.IsNullOrEmpty(otherKey))
								{
									otherKey = otherKey.ToLower();
								}
								// A repeated address still marks the row as handled but adds
								// nothing to recipients, matchList, items or identityCount.
								if (!recipients.Contains(otherKey))
								{
									recipients.Add(otherKey);
									matchList = matchList + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90165507) + otherAddress + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625872517);
									items.Add(otherAddress, Convert.ToString(otherRow.Cells[1].Value));
									// This repeats the count query for the partner's address, so
									// identityCount sums over every distinct address in the group:
									// 3 hits for the first address and 2 for a partner give 5.
									matches = results.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364621122)
										+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103361556), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017361196))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035417200)
										+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712804048), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90146027))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521153808)
										+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418995181), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126571835))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103101856)
										+ otherAddress.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162661315), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986881791))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1201051601));
									if (matches != null)
									{
										identityCount += matches.Length;
									}
								}
							}
						}
						outlook.MaxIdentitiesCount = identityCount;
						// Only a true result removes rows and changes the counters. A false result
						// leaves the group's rows in results, although they stay marked as
						// handled.
						if (outlook.ReplaceText(identityType1, identityValue, identityType2, recipients, extraValue))
						{
							string filter = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064212034)
								+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488867331), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78430262))
								+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604828142)
								+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78430272), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128398660))
								+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381724460)
								+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 358005303), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291506995))
								+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964060523)
								+ matchList
								+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312376943);
							// m_TotalItemCount drops by one per group, not per address or per row
							// removed.
							m_TotalItemCount = m_TotalItemCount - 1;
							// m_RedactedItemCount is passed by ref so that RemoveMatchingRows can
							// update it while it removes rows.
							RemoveMatchingRows(results, filter, ref m_RedactedItemCount);
							// The group's address-to-id pairs are passed on only after a
							// successful replace.
							AddIdentitiesToCustomVault(items);
						}
						// recipients and items are emptied for the next group, while handledRows
						// is kept until the loop ends.
						recipients.Clear();
						items.Clear();
					}
					else
					{
						// This branch handles rows whose cell 14 is true and mirrors the one
						// above, except for the partner test and the optional extra term in the
						// removal filter.
						itemNumber++;
						lblStatus.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113546036)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294746801) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623918609)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314832360) + itemNumber + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119832280);
						lblCurrentItem.Text = row.Cells[11].Value.ToString() + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060579118);
						string matchList = string.Empty;
						int identityCount = 0;
						Dictionary<string, string> items = new Dictionary<string, string>();
						string identityType1 = row.Cells[5].Value.ToString();
						string identityValue = row.Cells[6].Value.ToString();
						string identityType2 = row.Cells[7].Value.ToString();
						string extraValue = row.Cells[15].Value.ToString();
						string itemId = row.Cells[1].Value.ToString();
						string address = row.Cells[2].Value.ToString();
						string addressKey = address;
						if (!string.IsNullOrEmpty(addressKey))
						{
							addressKey = addressKey.ToLower();
						}
						recipients.Add(addressKey);
						items.Add(address, itemId);
						DataRow[] matches = results.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357740537)
							+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414009008), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955213871))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1504817237)
							+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521813138), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813914871))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236820932)
							+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986141804), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121729054))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800636028)
							+ address.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200784031), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941871976))
							+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128655480));
						if (matches != null)
						{
							identityCount += matches.Length;
						}
						matchList = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672594914) + Convert.ToString(row.Cells[2].Value) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24512083);
						foreach (DictionaryEntry entry in gridHeader5.GetSelectedRows())
						{
							int otherIndex = Convert.ToInt32(entry.Key);
							DataGridViewRow otherRow = dataGridView4.Rows[otherIndex];
							// The partner test is reversed here: selected rows whose cell 14 is
							// false are left out, so rows with a true or null cell 14 can join.
							if (otherRow.Cells[14].Value != null && !Convert.ToBoolean(otherRow.Cells[14].Value))
							{
								continue;
							}
							string otherType1 = otherRow.Cells[5].Value.ToString();
							string otherValue = otherRow.Cells[6].Value.ToString();
							string otherType2 = otherRow.Cells[7].Value.ToString();
							if (identityType1 == otherType1 && identityValue == otherValue && identityType2 == otherType2)
							{
								if (!handledRows.Contains(otherIndex))
								{
									handledRows.Add(otherIndex);
								}
								string otherAddress = Convert.ToString(otherRow.Cells[2].Value);
								string otherKey = otherAddress;
								if (!string.IsNullOrEmpty(otherKey))
								{
									otherKey = otherKey.ToLower();
								}
								if (!recipients.Contains(otherKey))
								{
									recipients.Add(otherKey);
									matchList = matchList + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915187212) + otherAddress + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916541628);
									items.Add(otherAddress, Convert.ToString(otherRow.Cells[1].Value));
									matches = results.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121470426)
										+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052046401), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827433982))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971176028)
										+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957365193), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916541622))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187598444)
										+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009277856), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521418892))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405419864)
										+ otherAddress.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236474675), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53110231))
										+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688659191));
									if (matches != null)
									{
										identityCount += matches.Length;
									}
								}
							}
						}
						outlook.MaxIdentitiesCount = identityCount;
						if (outlook.ReplaceText(identityType1, identityValue, identityType2, recipients, extraValue))
						{
							string filter = string.Empty;
							// With an empty cell 15 the removal filter has the same shape as in
							// the first branch. Otherwise cell 15, passed through Replace, is
							// added as one more term after matchList.
							if (string.IsNullOrEmpty(extraValue))
							{
								filter = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 954957291)
									+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521418882), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266009671))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41163412)
									+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692143390), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381989552))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594149441)
									+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236555342), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860272032))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813654891)
									+ matchList
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414274574);
							}
							else
							{
								filter = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056431385)
									+ identityType1.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052046401), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929697031))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916276500)
									+ identityValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579266358), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955216297))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1590129044)
									+ identityType2.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546408536), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126571835))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163932210)
									+ matchList
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017626026)
									+ extraValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827433976), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253317265))
									+ cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916541628);
							}
							m_TotalItemCount = m_TotalItemCount - 1;
							RemoveMatchingRows(results, filter, ref m_RedactedItemCount);
							AddIdentitiesToCustomVault(items);
						}
						recipients.Clear();
						items.Clear();
					}
				}
				handledRows.Clear();
				// Binding results shows the copy minus every row removed during the loop. An
				// exception earlier in the method skips this, so removals made before it never
				// reach the grid.
				dataGridView4.DataSource = results;
				RefreshGrid3();
				pnlRedactInfo.Visible = false;
				lblRedactTitle.Text = string.Empty;
				lblStatus.Text = lblCurrentItem.Text = string.Empty;
				// When rows were checked, m_isCanceled decides between the completion text and the
				// canceled text. When none were, the nothing-checked text is shown. callerId 21
				// gets no box in any case.
				if (anyChecked)
				{
					if (callerId != 21)
					{
						if (!m_isCanceled)
						{
							cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002335535)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						}
						else
						{
							cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915049330)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						}
					}
					// GetScanSummary receives the rebound table with 3, and it runs for callerId
					// 21 as well, but only when at least one row was checked.
					GetScanSummary(3, (DataTable)dataGridView4.DataSource);
				}
				else if (callerId != 21)
				{
					cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009158452)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
				}
				// This runs after every run that reaches the end, with or without checked rows,
				// and clearing all gridHeader5 selections means the next run starts with nothing
				// selected.
				SetGridColumnFlags(gridHeader5);
				if (gridHeader5 != null)
				{
					gridHeader5.SetAllSelected(false);
				}
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				// Only the exception's message is logged. The panel, labels, grid binding and
				// selection stay as they were at the failure, and no dialog is shown.
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1752000673), ex.Message);
			}
		}
	}
}
