/*
 * Maps scanner result cells to icons and handles clicks on the tabbed result grids. GetRiskImage
 * and GetDataTypeImage read one cell's text and look it up in a static string-to-index dictionary
 * that is built on first use. They then pick an image by index, and the data-type path passes card
 * numbers on to GetCreditCardType. The three click handlers dispatch on tabResults.SelectedIndex
 * to refresh that tab's actions and pair its grid with a check-box header cell, keeping row ticks,
 * SelectedCountLbl, the header's select-all state and contextMenu1 in step. Each method catches
 * its own exceptions, and every one but GetCreditCardType logs the message.
 */
using ElreTia;
using Microsoft.Win32;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
		/// <summary>
		/// Static, so it is shared by every instance; it is filled once by the first GetRiskImage
		/// call that reaches a non-null cell, and maps cell text to an index 0–15 that the switch
		/// groups into five severity images.
		/// </summary>
		private static Dictionary<string, int> riskLevelKeys;
		/// <summary>
		/// Same scheme as riskLevelKeys, filled by GetDataTypeImage; only indexes 0–4 lead to their
		/// own image.
		/// </summary>
		private static Dictionary<string, int> dataTypeKeys;

		/// <summary>
		/// Returns the image for the risk text at DataGrid[row, col] and hands back a matching
		/// message through sErrMsg. colCount is only tested for being non-negative here. A row
		/// outside the grid throws inside the try, so it is logged and the defaults come back.
		/// </summary>
		private Image GetRiskImage(DataGridView DataGrid, int row, int col, int colCount, ref string sErrMsg)
		{
			// These defaults are returned for a null or empty grid, a negative col or colCount, a
			// null cell value, or any exception.
			Image result = Resources.Error_1;
			sErrMsg = "Possible Identity Theft";
			try
			{
				if (DataGrid != null && DataGrid.RowCount > 0 && col >= 0 && colCount >= 0)
				{
					DataGridViewRow dataGridViewRow = DataGrid.Rows[row];
					if (dataGridViewRow.Cells[col].Value != null)
					{
						string left = Convert.ToString(dataGridViewRow.Cells[col].Value);
						string text = left;
						if (text != null)
						{
							// The table is filled into a local and assigned to the field only
							// after all sixteen keys are in. If two keys were equal, Add would
							// throw, the catch would log it and the field would stay null, so
							// every call would fall back to the defaults.
							if (riskLevelKeys == null)
							{
								Dictionary<string, int> keys = new Dictionary<string, int>(16);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827275768), 0);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 40924638), 1);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672595936), 2);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060574864), 3);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052045623), 4);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060511148), 5);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1063946148), 6);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113424170), 7);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-78445278 ^ -78431518), 8);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786389901), 9);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113424036), 10);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213659505), 11);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970907224), 12);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539949212), 13);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860271068), 14);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414010260), 15);
								riskLevelKeys = keys;
							}
							int value;
							// The lookup is exact and case-sensitive because the dictionary uses
							// the default string comparer, so text with a trailing space misses
							// and ends up as Error_2.
							if (riskLevelKeys.TryGetValue(text, out value))
							{
								// Indexes fall into five bands: 0–4 give Error_1, 5–6 give
								// Error_2, 7–8 give Error_3, 9–11 give Error_4 and 12–15 give
								// Error_5, each with its own message. For example, a key stored
								// with index 8 returns Error_3.
								switch (value)
								{
								case 0:
								case 1:
								case 2:
								case 3:
								case 4:
									result = Resources.Error_1;
									sErrMsg = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143219432);
									return result;
								case 5:
								case 6:
									result = Resources.Error_2;
									sErrMsg = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-546419382 ^ -546672166);
									return result;
								case 7:
								case 8:
									result = Resources.Error_3;
									sErrMsg = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -774173);
									return result;
								case 9:
								case 10:
								case 11:
									result = Resources.Error_4;
									sErrMsg = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594153353);
									return result;
								case 12:
								case 13:
								case 14:
								case 15:
									result = Resources.Error_5;
									sErrMsg = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -827995945);
									return result;
								}
							}
						}
						// Reached only when the text is not a key, because every matched index has
						// already returned.
						result = Resources.Error_2;
						sErrMsg = "Possible Low Quality";
					}
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985879106), ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Classifies the number through cCreditcard.GetCardType and returns that brand's image.
		/// Invalid, any unlisted type and any exception all yield Credit_Other, and exceptions are
		/// swallowed without logging. It is static and needs no grid.
		/// </summary>
		public static Image GetCreditCardType(string sCardNo)
		{
			Image image = Resources.Credit_Other;
			try
			{
				cCreditcard.CreditCardType cardType = cCreditcard.GetCardType(sCardNo);
				switch (cardType)
				{
				case cCreditcard.CreditCardType.Amex:
					return Resources.amex;
				case cCreditcard.CreditCardType.Dankort:
					return Resources.dankort;
				case cCreditcard.CreditCardType.Discover:
					return Resources.discover;
				case cCreditcard.CreditCardType.DinersClub:
					return Resources.dinersclub;
				case cCreditcard.CreditCardType.Jcb:
					return Resources.jcb;
				case cCreditcard.CreditCardType.MasterCard:
					return Resources.mastercard;
				case cCreditcard.CreditCardType.Solo:
					return Resources.solo;
				case cCreditcard.CreditCardType.Switch:
					return Resources._switch;
				case cCreditcard.CreditCardType.VisaElectron:
					return Resources.visaelectron;
				case cCreditcard.CreditCardType.Visa:
					return Resources.visa;
				case cCreditcard.CreditCardType.AustralianBankcard:
					return Resources.australianbankcard;
				// Invalid breaks out to the final return, which gives the same Credit_Other image
				// as the default case.
				case cCreditcard.CreditCardType.Invalid:
					break;
				default:
					return Resources.Credit_Other;
				}
			}
			catch (Exception)
			{
			}
			return image;
		}

		/// <summary>
		/// Returns an icon for the data type named in DataGrid[row, col]. For the card type it
		/// reads the number from column colCount of the same row, which is not range-checked here:
		/// an index outside the row throws, and the exception is logged and leaves Other.
		/// </summary>
		private Image GetDataTypeImage(DataGridView DataGrid, int row, int col, int colCount)
		{
			Image result = Resources.Other;
			try
			{
				if (DataGrid != null && DataGrid.RowCount > 0 && col >= 0)
				{
					DataGridViewRow dataGridViewRow = DataGrid.Rows[row];
					if (dataGridViewRow.Cells[col].Value != null)
					{
						string left = Convert.ToString(dataGridViewRow.Cells[col].Value);
						string text = left;
						if (text != null)
						{
							// Built lazily the same way as riskLevelKeys, and published only once
							// all sixteen entries are added.
							if (dataTypeKeys == null)
							{
								Dictionary<string, int> keys = new Dictionary<string, int>(16);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223695292), 0);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028163416), 1);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752335611), 2);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -596925), 3);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136992709), 4);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860266704), 5);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381990598), 6);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90145121), 7);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37915987), 8);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589862484), 9);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294742989), 10);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623790629), 11);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653234778), 12);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942041875), 13);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-714187461 ^ -714185739), 14);
								keys.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964319627), 15);
								dataTypeKeys = keys;
							}
							int value;
							if (dataTypeKeys.TryGetValue(text, out value))
							{
								// Only indexes 0–4 have their own images. Indexes 5–15 break out
								// to Other, exactly like text that is not a key.
								switch (value)
								{
								case 0:
									result = Resources.Security;
									return result;
								case 1:
								{
									result = Resources.Credit_Other;
									// Convert.ToString turns a null cell into an empty string, so
									// the regex and the card lookup still run and end at
									// Credit_Other unless GetCardType recognises the empty input.
									string left2 = Convert.ToString(dataGridViewRow.Cells[colCount].Value);
									// Characters matching the pattern are stripped first, so the
									// card lookup sees the cleaned number rather than the raw cell
									// text.
									string cardNumber = Regex.Replace(left2, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278024232), string.Empty);
									result = GetCreditCardType(cardNumber);
									return result;
								}
								case 2:
									result = Resources.phone;
									return result;
								case 3:
									result = Resources.pasword;
									return result;
								case 4:
									result = Resources.date;
									return result;
								case 5:
								case 6:
								case 7:
								case 8:
								case 9:
								case 10:
								case 11:
								case 12:
								case 13:
								case 14:
								case 15:
									break;
								}
							}
						}
						result = Resources.Other;
					}
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1590125112), ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Acts only on clicks in column 0 of a data row. It refreshes the current tab's actions,
		/// picks that tab's header cell, and passes the grid, header cell and click coordinates to
		/// HandleCheckBoxCellClick.
		/// </summary>
		private void ResultGrid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			int selectedIndex = tabResults.SelectedIndex;
			cDataGridViewCheckBoxHeaderCell resultSet = null;
			try
			{
				bool flag;
				// flag marks clicks to ignore: any column other than 0, or the header row
				// (RowIndex -1) of column 0.
				if (e.ColumnIndex == 0)
				{
					flag = e.RowIndex == -1;
				}
				else
				{
					flag = true;
				}
				bool flag2 = flag;
				if (!flag2)
				{
					// The tab checks run one after another rather than as else-if, but only one
					// can match, so at most one branch runs. Tab 2 pairs with gridHeader3 and tab
					// 3 with gridHeader5. For index 8 or above no branch matches, and resultSet is
					// passed on as null.
					flag2 = selectedIndex != 0;
					if (!flag2)
					{
						UpdateGrid1Actions();
						resultSet = gridHeader1;
					}
					flag2 = selectedIndex != 1;
					if (!flag2)
					{
						UpdateGrid2Actions();
						resultSet = gridHeader2;
					}
					flag2 = selectedIndex != 2;
					if (!flag2)
					{
						// A major OS version of 6 or higher selects UpdateGrid4Actions; earlier
						// versions use UpdateGrid4ActionsLegacy.
						flag2 = Environment.OSVersion.Version.Major >= 6;
						if (flag2)
						{
							UpdateGrid4Actions();
						}
						else
						{
							UpdateGrid4ActionsLegacy();
						}
						resultSet = gridHeader3;
					}
					flag2 = selectedIndex != 3;
					if (!flag2)
					{
						UpdateGrid3Actions();
						resultSet = gridHeader5;
					}
					flag2 = selectedIndex != 4;
					if (!flag2)
					{
						UpdateGrid5Actions();
						resultSet = gridHeader6;
					}
					flag2 = selectedIndex != 5;
					if (!flag2)
					{
						UpdateGrid6Actions();
						resultSet = gridHeader7;
					}
					flag2 = selectedIndex != 6;
					// Tabs 6 and 7 each hold two views switched by a toggle button, and its
					// Checked state decides which action update and header cell apply.
					if (!flag2)
					{
						flag2 = resultTabButton2.Checked;
						if (!flag2)
						{
							UpdateGrid7Actions();
							resultSet = gridHeader12;
						}
						else
						{
							SLqGpSEXrNt();
							resultSet = gridHeader13;
						}
					}
					flag2 = selectedIndex != 7;
					if (!flag2)
					{
						flag2 = resultTabButton1.Checked;
						if (!flag2)
						{
							T37GpDriXpe();
							resultSet = gridHeader10;
						}
						else
						{
							HaXGpVUYK2a();
							resultSet = gridHeader11;
						}
					}
					HandleCheckBoxCellClick((DataGridView)sender, resultSet, e.ColumnIndex, e.RowIndex);
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276480090), ex.Message);
			}
		}

		/// <summary>
		/// A right-click on the first column's header reads whether the current tab's header has
		/// every row selected and passes that, with the tab index, to Ob3GBzo8Sic. Unlike the
		/// cell-click handler, this one also covers tab 8 with gridHeader4. For any other index
		/// flag stays false.
		/// </summary>
		private void ResultGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs argsCellM)
		{
			try
			{
				bool flag = false;
				int selectedIndex = tabResults.SelectedIndex;
				if (argsCellM.Button == MouseButtons.Right)
				{
					DataGridView dataGridView = (DataGridView)sender;
					// A RowIndex below zero means the click landed on the column header row.
					if (argsCellM.ColumnIndex == dataGridView.Columns[0].Index && argsCellM.RowIndex < 0)
					{
						if (selectedIndex == 0)
						{
							flag = gridHeader1.IsSelectAll();
						}
						if (selectedIndex == 1)
						{
							flag = gridHeader2.IsSelectAll();
						}
						if (selectedIndex == 2)
						{
							flag = gridHeader3.IsSelectAll();
						}
						if (selectedIndex == 3)
						{
							flag = gridHeader5.IsSelectAll();
						}
						if (selectedIndex == 4)
						{
							flag = gridHeader6.IsSelectAll();
						}
						if (selectedIndex == 5)
						{
							flag = gridHeader7.IsSelectAll();
						}
						if (selectedIndex == 6)
						{
							flag = ((!resultTabButton2.Checked) ? gridHeader12.IsSelectAll() : gridHeader13.IsSelectAll());
						}
						if (selectedIndex == 7)
						{
							flag = ((!resultTabButton1.Checked) ? gridHeader10.IsSelectAll() : gridHeader11.IsSelectAll());
						}
						if (selectedIndex == 8)
						{
							flag = gridHeader4.IsSelectAll();
						}
						Ob3GBzo8Sic(flag, selectedIndex);
					}
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413766099), ex.Message);
			}
		}

		/// <summary>
		/// A right-click on a data row sets up contextMenu1 and shows it; a right-click elsewhere
		/// deselects the first row's tick cell. A left-click on a data cell outside column 0 ticks
		/// each selected row that is not yet ticked and syncs the tab's header. boUGMyl2FeP is true
		/// only while this method is ticking rows.
		/// </summary>
		private void ResultGrid_MouseClick(object sender, MouseEventArgs args)
		{
			boUGMyl2FeP = false;
			bool isMarked = false;
			bool allSelected = false;
			DataGridView data = null;
			int tabIndex = 0;
			try
			{
				data = (DataGridView)sender;
				// Item 3 is hidden at the start of every click and is never shown again in this
				// method; only its Enabled state is set below.
				if (contextMenu1 != null)
				{
					contextMenu1.MenuItems[3].Visible = false;
				}
				tabIndex = tabResults.SelectedIndex;
				int count;
				if (args.Button == MouseButtons.Right)
				{
					// HitTest returns -1 for the header row or for empty space below the rows.
					if (data.HitTest(args.X, args.Y).RowIndex > -1)
					{
						// With rows present, items 0–2 start enabled and 4–5 disabled. The result
						// of TryCountSelectedRow called with false later decides whether item 3 is
						// enabled.
						if (data != null && data.Rows.Count > 0)
						{
							contextMenu1.MenuItems[0].Enabled = true;
							contextMenu1.MenuItems[1].Enabled = true;
							contextMenu1.MenuItems[2].Enabled = true;
							contextMenu1.MenuItems[4].Enabled = false;
							contextMenu1.MenuItems[5].Enabled = false;
							isMarked = TryCountSelectedRow(ref data, false, 0, tabIndex);
						}
						else
						{
							contextMenu1.MenuItems[0].Enabled = false;
							contextMenu1.MenuItems[1].Enabled = false;
							contextMenu1.MenuItems[4].Enabled = false;
							contextMenu1.MenuItems[5].Enabled = false;
							contextMenu1.MenuItems[2].Enabled = false;
						}
						contextMenu1.MenuItems[3].Enabled = isMarked;
						// Items 4 and 5 apply only to tab 4. They are shown and enabled when
						// gridHeader6 has at least one selected row, but are disabled again
						// whenever cGlobal.kQDGQwiaZQO is set.
						if (tabIndex == 4)
						{
							bool hasItems = gridHeader6.GetSelectedCount() > 0;
							contextMenu1.MenuItems[4].Enabled = hasItems;
							contextMenu1.MenuItems[5].Enabled = hasItems;
							contextMenu1.MenuItems[4].Visible = hasItems;
							contextMenu1.MenuItems[5].Visible = hasItems;
							if (cGlobal.kQDGQwiaZQO)
							{
								contextMenu1.MenuItems[4].Enabled = false;
								contextMenu1.MenuItems[5].Enabled = false;
							}
						}
						else
						{
							contextMenu1.MenuItems[4].Visible = false;
							contextMenu1.MenuItems[5].Visible = false;
						}
						count = GetCheckState(tabIndex, ref data);
						// A GetCheckState result of 1 disables item 0 and enables item 1, a result
						// of 2 does the reverse, and any other value leaves the settings above
						// unchanged.
						if (count.Equals(1))
						{
							contextMenu1.MenuItems[0].Enabled = false;
							contextMenu1.MenuItems[1].Enabled = true;
						}
						else
						{
							count = GetCheckState(tabIndex, ref data);
							if (count.Equals(2))
							{
								contextMenu1.MenuItems[1].Enabled = false;
								contextMenu1.MenuItems[0].Enabled = true;
							}
						}
						// The menu opens at the click point relative to the grid, and
						// Application.DoEvents lets pending messages run before the handler
						// continues.
						contextMenu1.Show((Control)sender, new Point(args.X, args.Y));
						Application.DoEvents();
					}
					else
					{
						((DataGridViewCheckBoxCell)data.Rows[0].Cells[0]).Selected = false;
						data.Refresh();
					}
				}
				// A click in the check-box column is left to the grid's cell-click handler, which
				// ticks or unticks that row.
				else if (args.Button == MouseButtons.Left && data.HitTest(args.X, args.Y).RowIndex > -1 && data.HitTest(args.X, args.Y).ColumnIndex > 0)
				{
					if (data != null && data.Rows.Count > 0)
					{
						// Rows that are already ticked are skipped, so each row adds to the label
						// at most once per click. For example, three selected rows with one
						// already ticked add 2 to SelectedCountLbl.
						for (int i = 0; i < data.SelectedRows.Count; i++)
						{
							if (!Convert.ToBoolean(data.SelectedRows[i].Cells[0].Value))
							{
								data.SelectedRows[i].Cells[0].Value = true;
								boUGMyl2FeP = true;
								isMarked = TryCountSelectedRow(ref data, true, i, tabIndex);
								// The label text must parse as an integer; otherwise
								// Convert.ToInt32 throws, the rest of the click is logged and
								// dropped, and rows ticked so far stay ticked. The new value is
								// written through ControlExtensions.UIThread.
								int newCount = Convert.ToInt32(SelectedCountLbl.Text) + 1;
								ControlExtensions.UIThread(SelectedCountLbl, () =>
								{
									SelectedCountLbl.Text = newCount.ToString();
								});
							}
						}
						count = data.SelectedRows.Count;
						if (count.Equals(data.Rows.Count))
						{
							allSelected = true;
						}
						// Tabs 0, 1, 6 and 7 always write the select-all state, so it can turn off
						// as well as on. Tabs 2–5 call SetAllSelected only when every row is
						// selected, so here it can only be switched on.
						if (tabIndex == 0)
						{
							UpdateGrid1Actions();
							count = gridHeader1.GetSelectedCount();
							allSelected = count.Equals(data.Rows.Count);
							gridHeader1.SetAllSelected(allSelected);
							data.Refresh();
						}
						if (tabIndex == 1)
						{
							UpdateGrid2Actions();
							count = gridHeader2.GetSelectedCount();
							allSelected = count.Equals(data.Rows.Count);
							gridHeader2.SetAllSelected(allSelected);
							data.Refresh();
						}
						if (tabIndex == 2)
						{
							if (Environment.OSVersion.Version.Major >= 6)
							{
								UpdateGrid4Actions();
							}
							else
							{
								UpdateGrid4ActionsLegacy();
							}
							count = gridHeader3.GetSelectedCount();
							allSelected = count.Equals(data.Rows.Count);
							if (allSelected)
							{
								gridHeader3.SetAllSelected(allSelected);
								data.Refresh();
							}
						}
						if (tabIndex == 3)
						{
							UpdateGrid3Actions();
							count = gridHeader5.GetSelectedCount();
							allSelected = count.Equals(data.Rows.Count);
							if (allSelected)
							{
								gridHeader5.SetAllSelected(allSelected);
								data.Refresh();
							}
						}
						if (tabIndex == 4)
						{
							UpdateGrid5Actions();
							count = gridHeader6.GetSelectedCount();
							allSelected = count.Equals(data.Rows.Count);
							if (allSelected)
							{
								gridHeader6.SetAllSelected(allSelected);
								data.Refresh();
							}
						}
						if (tabIndex == 5)
						{
							UpdateGrid6Actions();
							count = gridHeader7.GetSelectedCount();
							allSelected = count.Equals(data.Rows.Count);
							if (allSelected)
							{
								gridHeader7.SetAllSelected(allSelected);
								data.Refresh();
							}
						}
						if (tabIndex == 6)
						{
							if (resultTabButton2.Checked)
							{
								SLqGpSEXrNt();
								count = gridHeader13.GetSelectedCount();
								allSelected = count.Equals(data.Rows.Count);
								gridHeader13.SetAllSelected(allSelected);
								data.Refresh();
							}
							else
							{
								UpdateGrid7Actions();
								count = gridHeader12.GetSelectedCount();
								allSelected = count.Equals(data.Rows.Count);
								gridHeader12.SetAllSelected(allSelected);
								data.Refresh();
							}
						}
						if (tabIndex == 7)
						{
							if (resultTabButton1.Checked)
							{
								HaXGpVUYK2a();
								count = gridHeader11.GetSelectedCount();
								allSelected = count.Equals(data.Rows.Count);
								gridHeader11.SetAllSelected(allSelected);
								data.Refresh();
							}
							else
							{
								T37GpDriXpe();
								count = gridHeader10.GetSelectedCount();
								allSelected = count.Equals(data.Rows.Count);
								gridHeader10.SetAllSelected(allSelected);
								data.Refresh();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12231793), ex.Message);
			}
			// These resets run on every exit, including after a logged exception, because the try
			// catches everything.
			count1 = -2;
			count2 = -2;
			boUGMyl2FeP = false;
		}
	}
}
