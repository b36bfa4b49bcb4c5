using System;
using System.Collections;
using System.Collections.Generic;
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
		public enum GridType { IETBL = 0, FFTBL = 1, OETBL = 2, MSTBL = 3, FSTBL = 4, RGTBL = 5, EDGETBL = 6, CHROMETBL = 7, CHROMECCTBL = 8, OPERATBL = 9, OPERACCTBL = 10 }

		private bool m_isCanceled, m_StopScan, YrEGMpYhS8j, a3JGMXOGNNV, boUGMyl2FeP, IsAllFroceScan, CH7GM0Q6ldx, m_StopRequested, JKQGMmRENCv, m_PasswordApplyForAll;
		private int m_ProgressCounter, m_RefreshCounter, m_FileCounter, m_ProgressDisplayInterval = 108, m_PathDisplayInterval = 50, m_MaxPathLength = 255;
		private string m_ReportPath, m_EncryptionPassword;
		private Hashtable m_FilterTerms = new Hashtable();
		private ElreTia.cOpera m_Opera;
		private cPersonalInformationVault m_PersonalInformationVault;
		private cDataGridViewCheckBoxHeaderCell activeRowTracker;
		public bool blnIsAnalyticsSend;
		public string strScannerName, strProductName;
		// Ticked rows of each result grid (dataGridView1..10) and the grids' tables, taken when a
		// shred or exclude starts.
		private List<DataRow>[] moTicked;
		private DataTable[] moTables;

		public bool showPictureStop { get { return RVrG0cgsN3y.Visible; } set { RVrG0cgsN3y.Visible = value; } }
		public bool showLnkLabelStopScan { get { return QthG0mDJkGc.Visible; } set { QthG0mDJkGc.Visible = value; } }
		public bool showLnkLabelShowResults { get; set; }
		public bool showLblAbout { get; set; }
		public bool showLnkLabelResults { get; set; }
		public bool showScanWebsite { get; set; }

		private DataGridView[] ResultGrids
		{
			get { return new DataGridView[] { dataGridView1, dataGridView2, dataGridView3, dataGridView4, dataGridView5, dataGridView6, dataGridView7, dataGridView8, dataGridView9, dataGridView10 }; }
		}

		private void InitializeScanSettings()
		{
			if (cGlobalSettings.oScanSettings != null)
				cGlobalSettings.oScanSettings.ucScanner = this;
		}

		/// <summary>
		/// Gives every result grid its columns and check-box header, so rows show as soon as a scan
		/// or the last scan fills its table.
		/// </summary>
		private void InitializeResultViews()
		{
			CreateAndSetGridColumns();
			LoadFireFoxData();
			SetupMailResultGrid();
			SetupOutlookGridColumns();
			AddTableHeaderCheckBox();
			SetupProblemsListGrid();
			OLhGcz6UjX6();
			InitOperaGridColumns();
			TpjGc8kt3lK();
			MY8Gcj3uf1X();
		}

		private void InitializeThunderbirdOptions()
		{
			DisableResultTabBtn(btnThunderbirdResult);
		}

		private void InitializeTimers()
		{
			tScanResultPanel.Interval = 5000;
		}

		private void chkShowInformation_CheckedChanged(object sender, EventArgs e)
		{
			q94GhltSqq7.Visible = chkShowInformation.Checked;
		}

		/// <summary>
		/// Readies a scan: stop requests from an earlier run are dropped and the screen is reset,
		/// with each grid bound to an empty table of its engine's columns.
		/// </summary>
		private void xMjGc4Bdi1L()
		{
			StopRequested = m_StopScan = m_isCanceled = false;
			m_TotalItemCount = m_DeletedItemCount = m_ExclusionItemCount = 0;
			dtScanDateTime = DateTime.Now;
			this.UIThread(ClearGridHashValue);
			this.UIThread(PreScanTask);
		}

		private bool AjxGhPMwnLN()
		{
			return StopRequested;
		}

		/// <summary>
		/// Chrome stage: its findings go to the first Chrome grid, the cards it finds to the second.
		/// </summary>
		private void XbeGcdw7ycn()
		{
			try
			{
				googleChrome = new cGoogleChrome();
				googleChrome.What2Search = cGlobal.oWhat2Search;
				googleChrome.ShowProgress += OnOperaScanProgress;
				if (!m_StopScan && googleChrome.Installed)
				{
					googleChrome.Scan();
				}
				this.UIThread(delegate
				{
					dataGridView9.DataSource = googleChrome.ScanResult.Copy();
					dataGridView10.DataSource = googleChrome.ScanResultCC.Copy();
					for (int i = 0; i < dataGridView9.RowCount + dataGridView10.RowCount; i++)
						ItemFoundProgressSub(i);
					UpdateChromeResultHeading();
					UpdateChromeFirstTabText();
					UpdateChromeSecondTabText();
				});
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				logger.WriteLog("XbeGcdw7ycn", ex.Message);
			}
		}

		/// <summary>
		/// Check-box column plus one column per engine column; the value column shows masked for
		/// users who are not registered, the type id stays hidden.
		/// </summary>
		private void SetupResultGrid(DataGridView grid, ref cDataGridViewCheckBoxHeaderCell header, params string[] columns)
		{
			if (header == null)
			{
				header = new cDataGridViewCheckBoxHeaderCell();
				header.SetAllSelected(false);
			}
			if (grid.ColumnCount > 0 && grid.Columns[0].HeaderCell == header)
				return;
			grid.Columns.Insert(0, new DataGridViewCheckBoxColumn());
			grid.Columns[0].HeaderCell = header;
			grid.Columns[0].Width = 25;
			bool bRegistered = cGlobal.cRegDetails.IsRegistered && !cGlobal.cRegDetails.IsExpired;
			foreach (string sColumn in columns)
			{
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
				column.Name = column.DataPropertyName = sColumn;
				column.HeaderText = cResourceManager.LoadString(sColumn);
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.Visible = sColumn != "TypeID" && sColumn != "Guid" && sColumn != (bRegistered ? "ValueMasked" : "Value")
					&& sColumn != (bRegistered ? "Card Number Masked" : "Card Number");
				grid.Columns.Add(column);
			}
		}

		private void OLhGcz6UjX6()
		{
			this.UIThread(() => SetupResultGrid(dataGridView7, ref gridHeader12, "Location", "UserName", "File", "Type", "Value", "ValueMasked", "TypeID"));
		}

		private void TpjGc8kt3lK()
		{
			this.UIThread(() => SetupResultGrid(dataGridView9, ref gridHeader10, "Location", "UserName", "File", "Type", "Value", "ValueMasked", "TypeID"));
		}

		private void MY8Gcj3uf1X()
		{
			this.UIThread(() => SetupResultGrid(dataGridView10, ref gridHeader11, "Type", "Card Number", "Card Number Masked", "Card Owner", "Expiration Date", "DateModified", "Guid", "TypeID"));
		}

		/// <summary>
		/// Go and the second action button are enabled once a row of the grid is ticked, and never
		/// disabled here, as by the other grids' UpdateGrid*Actions (the cell click calls this before it ticks the row).
		/// </summary>
		private void UpdateTickedActions(DataGridView grid)
		{
			if (grid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToBoolean(r.Cells[0].Value)))
				Scan_Result_btnGo.Enabled = tV6G0XRmtSO.Enabled = true;
			Scan_Result_btnGo.Refresh();
		}

		private void SLqGpSEXrNt()
		{
			UpdateTickedActions(dataGridView8);
		}

		private void T37GpDriXpe()
		{
			UpdateTickedActions(dataGridView9);
		}

		private void HaXGpVUYK2a()
		{
			UpdateTickedActions(dataGridView10);
		}

		/// <summary>
		/// Right click on a grid's check-box header: the menu offers ticking only while not every
		/// row is ticked, and unticking only while some are.
		/// </summary>
		private void Ob3GBzo8Sic(bool allChecked, int tabIndex)
		{
			if (contextMenu1.MenuItems.Count < 3)
				return;
			contextMenu1.MenuItems[0].Enabled = !allChecked;
			contextMenu1.MenuItems[1].Enabled = Convert.ToInt32("0" + SelectedCountLbl.Text) > 0;
			contextMenu1.MenuItems[2].Enabled = true;
			contextMenu1.Show(tabResults, tabResults.PointToClient(Cursor.Position));
		}

		/// <summary>
		/// The number of ticked rows on the result tab shown (both grids of the Opera and Chrome
		/// tabs); the selected-count label shows it.
		/// </summary>
		public int TickedCount()
		{
			return ResultGrids.Where(g => tabResults.SelectedTab != null && tabResults.SelectedTab.Contains(g)).Sum(g => g.Rows.Cast<DataGridViewRow>().Count(r => Convert.ToBoolean(r.Cells[0].Value)));
		}

		private int ksqGZBfepyA()
		{
			m_TotalItemCount = ResultGrids.Sum(g => g.RowCount);
			E2pGZkjr0B4();
			return m_TotalItemCount;
		}

		/// <summary>
		/// Shows the current finding and ticked counts; findings are the rows of the result grids,
		/// the one just found included.
		/// </summary>
		private void E2pGZkjr0B4()
		{
			this.UIThread(delegate
			{
				int nFound = ResultGrids.Sum(g => g.RowCount);
				TZQG0d8s4a3.Text = nFound + " " + cResourceManager.LoadString(nFound == 1 ? "_Artifact" : "_Artifacts");
				SelectedCountLbl.Text = TickedCount().ToString();
			});
		}

		private void iBQGcQH2Xc1()
		{
			this.UIThread(UpdateResultTabs);
		}

		private void BNnGcaWEJSG()
		{
			this.UIThread(EnableDisableButtons_PostScan);
		}

		/// <summary>
		/// No free clean is left for this user: the limit reminder is shown instead of a clean.
		/// </summary>
		private void cu2GpT0UC2T()
		{
			ShowLimitReminder();
		}

		/// <summary>
		/// One-time free clean on the one-time e-mail setup: allowed once, then recorded as used.
		/// </summary>
		private void Cs0GpkqCvQv()
		{
			cGlobal.vgDTAu55OTC = cGlobal.oSQLiteDB.IsFreeCleanDone == 0;
		}

		private static bool A6iG6M5w6TH(int nCount)
		{
			return nCount > 0;
		}

		private void ShowIENoItems()
		{
			btnBack.Visible = true;
			btnShowFix.Visible = false;
		}

		private void ShowIEResults()
		{
			btnBack.Visible = btnShowFix.Visible = true;
		}

		private int GetSelectedResultTabIndex()
		{
			return tabResults.SelectedIndex;
		}

		private void ShowSelectedCount(int nCount)
		{
			SelectedCountLbl.Text = nCount.ToString();
		}

		private void EnableResultActions(bool bEnable)
		{
			Scan_Result_btnGo.Enabled = tV6G0XRmtSO.Enabled = bEnable;
		}

		/// <summary>
		/// Whether a scan started from the screen resets it first.
		/// </summary>
		private sealed class ScanOptions
		{
			public static readonly ScanOptions Current = new ScanOptions();
			public bool RunPreScanTask = true;
		}

		private cResultTabButtonPb ResultButton(int nTab)
		{
			return new[] { btnIEResult, btnFirefoxResult, btnOEWinMailResult, btnMSOutlookResult, btnFileSystemResult, btnRegistryResult, btnOperaResult, btnChromeResult }[nTab];
		}

		private string wyfGZSulPDs(int nTab)
		{
			return ResultButton(nTab).Text;
		}

		private string ovZGZ1rDoad(int nTab)
		{
			return ResultButton(nTab).SubHeading;
		}

		/// <summary>
		/// After items of tab nTab were removed or redacted its counts and sections are redrawn.
		/// </summary>
		private void GetScanSummary(int nTab, DataTable table)
		{
			ResultButton(nTab).SubHeading = (table == null ? 0 : table.Rows.Count).ToString();
			ksqGZBfepyA();
			UpdateScanResultSections(nTab);
		}

		/// <summary>
		/// Drops the rows of table holding sKey in any field; with bLog the removal is logged as sLog.
		/// </summary>
		private bool JU0GBsfLew6(DataTable table, string sKey, string sLog, bool bLog)
		{
			DataRow[] rows = table.Rows.Cast<DataRow>().Where(r => r.ItemArray.Any(o => Convert.ToString(o) == sKey)).ToArray();
			foreach (DataRow row in rows)
				table.Rows.Remove(row);
			if (bLog && rows.Length > 0)
				logger.WriteLog("Removed", sLog);
			return rows.Length > 0;
		}

		private void addRecord2File(int nTotal, int nCurrent)
		{
			WrkGh7K3Rfd.Maximum = Math.Max(nTotal, nCurrent);
			WrkGh7K3Rfd.Value = nCurrent;
		}

		private void DisplayToQuarantine(int nCurrent)
		{
			AmTGhIxnQ0t.Text = nCurrent.ToString();
		}

		private bool AddIdentitiesToCustomVault(Dictionary<string, string> identities)
		{
			bool bAdded = false;
			foreach (KeyValuePair<string, string> kv in identities)
				bAdded |= AddIdentitiesToCustomVault(kv.Value, kv.Key, kv.Value);
			return bAdded;
		}

		private void SelectFirstRow(DataGridView grid)
		{
			if (grid.Rows.Count > 0)
			{
				grid.ClearSelection();
				grid.Rows[0].Selected = true;
			}
		}

		private void ShowSectionResForFile(cDataGridViewCheckBoxHeaderCell header, string sText)
		{
			header.Value = sText;
		}

		private void DisplayAction(DataGridView grid)
		{
			// A card grid is shown by its view button only; an empty one is hidden.
			if (grid == dataGridView8 || grid == dataGridView10)
				grid.Visible = grid.Visible && grid.RowCount > 0;
			else
				grid.Visible = grid.RowCount > 0 || grid == dataGridView1 || grid == dataGridView9 || grid == dataGridView7;
			grid.Refresh();
		}

		private void ReSetRepairStateInGridOnArchivedFile(DataGridView grid)
		{
			grid.ClearSelection();
		}

		private void ChangeToolTip(string sText)
		{
			TZQG0d8s4a3.Text = m_TotalItemCount + " " + cResourceManager.LoadString("_Artifacts");
			toolTip1.SetToolTip(TZQG0d8s4a3, sText);
		}

		private void ChangeToolTip_Jp(string sText)
		{
			ChangeToolTip(sText);
		}

		private MemoryStream CompressToMemoryStream(System.Data.SQLite.SQLiteDataReader reader)
		{
			return new MemoryStream((byte[])reader[reader.FieldCount - 1]);
		}

		/// <summary>
		/// Keeps the ticked rows and the table of every result grid, before the workers empty the
		/// grids.
		/// </summary>
		private List<DataRow>[] TickedRows()
		{
			moTables = ResultGrids.Select(g => g.DataSource as DataTable).ToArray();
			return ResultGrids.Select(g => g.Rows.Cast<DataGridViewRow>()
				.Where(r => Convert.ToBoolean(r.Cells[0].Value) && r.DataBoundItem is DataRowView)
				.Select(r => ((DataRowView)r.DataBoundItem).Row).ToList()).ToArray();
		}

		private static string Col(DataRow row, string sColumn, int nIndex = -1)
		{
			if (row.Table.Columns.Contains(sColumn))
				return Convert.ToString(row[sColumn]);
			return nIndex >= 0 && nIndex < row.ItemArray.Length ? Convert.ToString(row[nIndex]) : string.Empty;
		}

		/// <summary>
		/// The found value of a row of result grid nGrid (0..9), as kept in the vault or the
		/// exclusion list.
		/// </summary>
		private static string ItemValue(int nGrid, DataRow row)
		{
			switch (nGrid)
			{
				case 0: return Col(row, "Website", 0);
				case 3: return Col(row, "SENSITIVE VALUE", 10);
				case 4: return Col(row, "Type", 1);
				case 5: return Col(row, "Value", 1);
				case 7:
				case 9: return Col(row, "Card Number", 1);
				default: return Col(row, "Value", 4);
			}
		}

		/// <summary>
		/// The type name of a row of result grid nGrid; the file-system rows keep the found value
		/// under "Type" and the type under "Name".
		/// </summary>
		private static string ItemType(int nGrid, DataRow row)
		{
			return nGrid == 4 ? Col(row, "Name", 0) : Col(row, "Type", 3);
		}

		/// <summary>
		/// Removes one ticked finding where it was found; true when its source no longer holds it.
		/// A file-system row names the whole file ("File Path"), which is shredded if it is there.
		/// </summary>
		private bool RemoveItem(int nGrid, DataRow row)
		{
			switch (nGrid)
			{
				case 0:
					(internetExplorer = internetExplorer ?? new cInternetExplorer()).RemoveSavedURL(Col(row, "Website", 0));
					return true;
				case 1:
					return (fireFox = fireFox ?? new cFireFox()).RemovePassword(Col(row, "Caption", 0), Col(row, "Description", 1));
				case 3:
					return (outlook = outlook ?? new cOutlook()).DeleteEmail(Col(row, "OUTLOOK PROFILE NAME", 3), Col(row, "STORE ID", 4), Col(row, "ITEM ID", 5));
				case 4:
					shredder = new cShredder();
					shredder.FilePath = Col(row, "File Path", 3);
					return File.Exists(shredder.FilePath) && shredder.startShredder(cShredExcludeBox.bDeletePdf, null);
				case 5:
					return (registry = registry ?? new cRegistry()).DeleteValue(Col(row, "Key", 3), Col(row, "ValueName", 4));
				case 6:
					return (m_Opera = m_Opera ?? new ElreTia.cOpera()).RemovePassword(Col(row, "Location", 0), Col(row, "UserName", 1));
				case 7:
					return (m_Opera = m_Opera ?? new ElreTia.cOpera()).RemoveCreditCard(Col(row, "Guid", 6));
				case 8:
					return (googleChrome = googleChrome ?? new cGoogleChrome()).RemovePassword(Col(row, "Location", 0), Col(row, "UserName", 1));
				case 9:
					return (googleChrome = googleChrome ?? new cGoogleChrome()).RemoveCreditCard(Col(row, "Guid", 6));
			}
			return false;
		}

		/// <summary>
		/// Shred: every ticked finding is removed at its source; with a secure shred its value (of a
		/// file, the number found in it) is kept in the vault first. Removed rows leave the results in cleanAllSelectedRemainingItmes.
		/// </summary>
		private void aIPGetBrowsingActivityUpdateDataView()
		{
			for (int nGrid = 0; nGrid < moTicked.Length && !m_StopScan; nGrid++)
			{
				foreach (DataRow row in moTicked[nGrid].ToList())
				{
					try
					{
						if (bAddToVault)
							AddIdentitiesToCustomVault(ItemType(nGrid, row), ItemValue(nGrid, row), ItemType(nGrid, row));
						if (RemoveItem(nGrid, row))
						{
							m_DeletedItemCount++;
							cGlobal.totalFreeItemFixed++;
							continue;
						}
					}
					catch (Exception ex)
					{
						logger.WriteLog("aIPGetBrowsingActivityUpdateDataView", ex.Message);
					}
					moTicked[nGrid].Remove(row);
				}
			}
		}

		/// <summary>
		/// Exclude: the value of every ticked finding goes to the exclusion list, so later scans
		/// pass it over.
		/// </summary>
		private void aIPGetBrowsingActivityUpdateDataViewForExclude(int nCaller)
		{
			for (int nGrid = 0; nGrid < moTicked.Length && !m_StopScan; nGrid++)
			{
				foreach (DataRow row in moTicked[nGrid].ToList())
				{
					int nTypeId;
					int.TryParse(Col(row, "TypeID", -1), out nTypeId);
					if (SaveExcludeData(nTypeId, ItemType(nGrid, row), ItemValue(nGrid, row)) == 0)
						m_ExclusionItemCount++;
					else
						moTicked[nGrid].Remove(row);
				}
			}
		}

		/// <summary>
		/// The handled findings leave the result tables; every grid shows what remains of its own,
		/// and the counts go to the last-scan summary the home screen shows.
		/// </summary>
		private void cleanAllSelectedRemainingItmes()
		{
			DataGridView[] grids = ResultGrids;
			for (int nGrid = 0; nGrid < grids.Length; nGrid++)
			{
				foreach (DataRow row in moTicked[nGrid])
					row.Table.Rows.Remove(row);
				moTicked[nGrid].Clear();
			}
			this.UIThread(delegate
			{
				for (int nGrid = 0; nGrid < grids.Length; nGrid++)
					grids[nGrid].DataSource = moTables[nGrid];
				ksqGZBfepyA();
				// The summary holds one row, which the home screen reads.
				Delete_LastScanSummary();
				Save_LastScanSummary();
			});
		}

		private void aIPFinalize(bool bExclude)
		{
			this.UIThread(insertNewLogs);
			if (bExclude)
				ucHome.ExclusionListInRecentScan = new cExclusionList().ExclusionTable;
		}

		private sealed partial class df
		{
			public int Index;
			public DataTable ScanTable;
			public cDecrypt decrypt;

			private cDecrypt FwTTwJCa4bh { get { return decrypt; } }
			private df qvbTwWjulf8 { get { return this; } }
			private df tdFTwEbkl6X { get { return this; } }
			private DataTable Yt7TwIxoxMO { get { return ScanTable; } }
			private int DqdTwlWwiH2 { get { return Index; } }

			public bool GdwJmfjWoNc(DataRow row)
			{
				return IsMatchingRow(row);
			}
		}

		/// <summary>
		/// Names the rule lookups and the result-count table use.
		/// </summary>
		private static class cGlobalVariables
		{
			public const string t_TotalCounts = "TotalCounts", t_ItemSearchRules = "ItemSearchRules", q_SELECT_ALL_ItemSearchRules = "SELECT * FROM ItemSearchRules WHERE RuleID = ";

			public static class c_Text
			{
				public const string cProp_Text = "Text";
			}

			public static class SearchItemLanguageColumns
			{
				public const string English = "en", French = "fr", Spanish = "es", German = "de", Italian = "it", Danish = "da", Japanese = "ja", Dutch = "nl", Hebrew = "he", Russian = "ru";
			}

			public static class ItemSearchRulesDBColumns
			{
				public const string RuleDesc = "RuleDesc", RuleDesc_fr_CA = "RuleDesc_fr_CA", RuleDesc_es_MX = "RuleDesc_es_MX", RuleDesc_de_DE = "RuleDesc_de_DE",
					RuleDesc_it_IT = "RuleDesc_it_IT", RuleDesc_da_DK = "RuleDesc_da_DK", RuleDesc_ja_JP = "RuleDesc_ja_JP", RuleDesc_nl_NL = "RuleDesc_nl_NL",
					RuleDesc_he_IL = "RuleDesc_he_IL", RuleDesc_ru_RU = "RuleDesc_ru_RU";
			}
		}

		/// <summary>
		/// State of the last fix run.
		/// </summary>
		private static class cFixInformation
		{
			public static bool blnFixAll;
			public static string actualFilePath, lastExeParams;
		}

		/// <summary>
		/// The file a running shred reports on, while one is listened to.
		/// </summary>
		private static class cShredListener
		{
			public static bool IsListening;
			public static string CurrentFile;
		}

		#region Closures of HandleCheckBoxCellClick, SetSelectionState and InvertChecks

		private sealed class aq
		{
			public DataGridView BboT0VC9DsP;
			public cDataGridViewCheckBoxHeaderCell fQQT0RAgOBI;
			public int Tq2T0SWNSUE;
			public ucScanner LK7T0DZc3nR;

			private void Tick(bool b)
			{
				foreach (DataGridViewRow r in BboT0VC9DsP.Rows)
					r.Cells[0].Value = b;
			}

			public void yT4T0MqXY0x() { Tick(false); fQQT0RAgOBI.GetSelectedRows().Clear(); fQQT0RAgOBI.SetSelectedCount(0); }
			public void hQIT0sDAu1o() { fQQT0RAgOBI.SetAllSelected(false); }
			public void fhjT0aYfTOV() { fQQT0RAgOBI.SetSelectedCount(BboT0VC9DsP.Rows.Count); fQQT0RAgOBI.SetAllSelected(true); }
			public void imXT0wOK6qt() { BboT0VC9DsP.EndEdit(); BboT0VC9DsP.InvalidateColumn(0); }
			public void QdZT0gdVANi() { fQQT0RAgOBI.SetSelectedCount(fQQT0RAgOBI.GetSelectedCount() + 1); }
			public void CljT0m7cCoq() { fQQT0RAgOBI.SetSelectedCount(fQQT0RAgOBI.GetSelectedCount() - 1); }
			public void DTtT0eIEX4x() { fQQT0RAgOBI.SetAllSelected(false); }
			public void T98T0n8wH6w() { fQQT0RAgOBI.SetAllSelected(false); }
			public void j0HT0dSnBWg() { fQQT0RAgOBI.SetSelectedCount(BboT0VC9DsP.Rows.Cast<DataGridViewRow>().Count(r => Convert.ToBoolean(r.Cells[0].Value))); }
			public void sFqT0utrKYg() { fQQT0RAgOBI.SetAllSelected(BboT0VC9DsP.Rows.Count > 0 && fQQT0RAgOBI.GetSelectedCount() == BboT0VC9DsP.Rows.Count); }
			public void YxJT0F4TS6U() { BboT0VC9DsP.InvalidateColumn(0); }
			public void z3MT059JvsI() { BboT0VC9DsP.ClearSelection(); }
			public void JIgT09Wh8pA() { if (fQQT0RAgOBI != null) fQQT0RAgOBI.SetAllSelected(false); }
			public void wbQT0LurIa7() { BboT0VC9DsP.Refresh(); }
		}

		private sealed class ar
		{
			public aq bOhT0ly0ALs;
			public bool Xj6T0UdIc1d, lhTT0ErM71K;

			public void oKNT01iWHFw() { bOhT0ly0ALs.BboT0VC9DsP.EndEdit(); }
			public void O6aT0NnbPIG() { bOhT0ly0ALs.BboT0VC9DsP.Rows[bOhT0ly0ALs.Tq2T0SWNSUE].Cells[0].Value = !Xj6T0UdIc1d; }
			public void MvoT0IW3mo1() { bOhT0ly0ALs.fQQT0RAgOBI.SetAllSelected(lhTT0ErM71K); bOhT0ly0ALs.BboT0VC9DsP.InvalidateColumn(0); }
		}

		private sealed class at
		{
			public ar mGtT0OB5iGL;
			public aq w3yT0x2RO2H;
			public int yhFT0CSmkNm;

			public void DdnT0W6emV3() { yhFT0CSmkNm = Math.Max(0, yhFT0CSmkNm - w3yT0x2RO2H.BboT0VC9DsP.Rows.Count); }
			public void Dk4T0Jpf1cm() { w3yT0x2RO2H.LK7T0DZc3nR.SelectedCountLbl.Text = w3yT0x2RO2H.LK7T0DZc3nR.TickedCount().ToString(); }
		}

		private sealed class au
		{
			public at i4mT0743d7a;
			public ar xryT0iasfKt;
			public aq yqQT0H2H2BY;
			public int yyOT0qyBNZU;

			public void lVRT0v88kgm() { yqQT0H2H2BY.BboT0VC9DsP.Rows[yyOT0qyBNZU].Cells[0].Value = true; }
		}

		private sealed class av
		{
			public ar GIRT0rZEYLF;
			public aq NSkT0QnKtqT;
			public int zvBT0fClUsk;

			public void aKtT02gZBQ2() { NSkT0QnKtqT.LK7T0DZc3nR.SelectedCountLbl.Text = NSkT0QnKtqT.LK7T0DZc3nR.TickedCount().ToString(); }
		}

		private sealed class aw
		{
			public bool TLdT0zIDqvY;
			public ucScanner SJTT0jyJg8a;

			public void WbkT03GIwmG() { SJTT0jyJg8a.Scan_Result_btnGo.Enabled = TLdT0zIDqvY; }
			public void IKFT08uLyIx() { SJTT0jyJg8a.tV6G0XRmtSO.Enabled = TLdT0zIDqvY; }
		}

		private sealed class cz
		{
			public ucScanner EmhTwdMWdXY;
			public int j06TwegeqY5;

			public void Y1BTwmem7Uv() { EmhTwdMWdXY.SelectedCountLbl.Text = Math.Max(0, j06TwegeqY5).ToString(); }
		}

		#endregion
	}

	/// <summary>
	/// Binding of a result grid to its table.
	/// </summary>
	internal static class GridBindingExtensions
	{
		private static CurrencyManager Manager(DataGridView grid)
		{
			return grid.DataSource == null ? null : grid.BindingContext[grid.DataSource] as CurrencyManager;
		}

		public static void SuspendBinding(this DataGridView grid)
		{
			CurrencyManager cm = Manager(grid);
			if (cm != null) cm.SuspendBinding();
		}

		public static void ResumeBinding(this DataGridView grid)
		{
			CurrencyManager cm = Manager(grid);
			if (cm != null) cm.ResumeBinding();
		}

		public static void RefreshList(this DataGridView grid)
		{
			CurrencyManager cm = Manager(grid);
			if (cm != null) cm.Refresh();
		}
	}
}
