/*
 * Fills the scanner's result grids from stored scan results and sets the result-view buttons to
 * match. LoadLastScanResultData binds one grid per ScanType through LoadScanResultTable and writes
 * each row count into the matching button's SubHeading or tab text. It also calls per-view helpers
 * for some grids. Each helper counts the rows of its own grid and, through UIThread, always shows
 * btnBack but shows btnShowFix only when that grid holds more than ten rows. Some helpers gate
 * btnCleanThreat and btnAdvancedFix on the same count, and two of them do so only when language
 * settings exist and the abbreviation is not "hr". Every method catches any exception and logs
 * only its message, so one failure skips the rest of that method.
 */
using System;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;
using CalsaDex;

namespace CalsaDex.UserControls {
	public partial class ucScanner : UserControl {

		#region -  Tab View Methods -

		/// <summary>
		/// The threshold is strictly above ten: 11 rows in grid 10 shows the fix button, while
		/// exactly 10 hides it. The same count is read again below, so both button pairs follow one
		/// threshold.
		/// </summary>
		private void LoadChromeExtensionResultView() {
			try {
				if (dataGridView10.Rows.Count > 10) {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = true;
					});
				}
				else {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = false;
					});
				}
				// With no language settings, or with the abbreviation "hr", the clean and advanced
				// buttons keep whatever visibility they already had. ToLower makes the match
				// ignore case, so "HR" is treated the same. A null NameAbbv throws here and ends
				// in the catch below.
				if (cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
					string str = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
					if (str != "hr") {
						if (dataGridView10.Rows.Count > 10) {
							this.UIThread(delegate {
								btnCleanThreat.Visible = true;
								btnAdvancedFix.Visible = true;
							});
						}
						else {
							this.UIThread(delegate {
								btnCleanThreat.Visible = false;
								btnAdvancedFix.Visible = false;
							});
						}
						// Column widening happens only for "cns", and only after the button
						// visibility calls have been made.
						if (str == "cns") {
							this.UIThread(new System.Action(WidenGrid7Column4));
						}
					}
				}
			}
			catch (Exception exception) {
				logger.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Only the back and fix buttons depend on grid 7; the clean and advanced buttons are left
		/// as they were.
		/// </summary>
		private void LoadOperaResultView() {
			try {
				if (dataGridView7.Rows.Count > 10) {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = true;
					});
				}
				else {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = false;
					});
				}
			}
			catch (Exception exception) {
				logger.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Same rules as the grid 10 view, applied to grid 8, with a different column-widening
		/// method for "cns".
		/// </summary>
		private void LoadOperaExtensionResultView() {
			try {
				if (dataGridView8.Rows.Count > 10) {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = true;
					});
				}
				else {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = false;
					});
				}
				if (cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
					string str = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
					if (str != "hr") {
						if (dataGridView8.Rows.Count > 10) {
							this.UIThread(delegate {
								btnCleanThreat.Visible = true;
								btnAdvancedFix.Visible = true;
							});
						}
						else {
							this.UIThread(delegate {
								btnCleanThreat.Visible = false;
								btnAdvancedFix.Visible = false;
							});
						}
						if (str == "cns") {
							this.UIThread(new System.Action(WidenResultGridColumn4));
						}
					}
				}
			}
			catch (Exception exception) {
				logger.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Grid 5 sets the clean and advanced buttons with no language check, in a separate
		/// UIThread call from the back and fix buttons.
		/// </summary>
		private void LoadFileSystemResultView() {
			try {
				if (dataGridView5.Rows.Count > 10) {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = true;
					});
					this.UIThread(delegate {
						btnCleanThreat.Visible = true;
						btnAdvancedFix.Visible = true;
					});
				}
				else {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = false;
					});
					this.UIThread(delegate {
						btnCleanThreat.Visible = false;
						btnAdvancedFix.Visible = false;
					});
				}
			}
			catch (Exception exception) {
				logger.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Only the back and fix buttons depend on grid 6.
		/// </summary>
		private void LoadRegistryResultView() {
			try {
				if (dataGridView6.Rows.Count > 10) {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = true;
					});
				}
				else {
					this.UIThread(delegate {
						btnBack.Visible = true;
						btnShowFix.Visible = false;
					});
				}
			}
			catch (Exception exception) {
				logger.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Each DataSource is assigned before RowCount is read, so every heading shows the count of
		/// the newly loaded table.
		/// </summary>
		public void LoadLastScanResultData() {

			try {

				//-IE
				dataGridView1.DataSource = LoadScanResultTable((int)ScanType.IE);
				CreateAndSetGridColumns();
				btnIEResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView1.RowCount);
				dataGridView1.Refresh();

				//-Firefox
				dataGridView2.DataSource = LoadScanResultTable((int)ScanType.FF);
				LoadFireFoxData();
				btnFirefoxResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView2.RowCount);
				dataGridView2.Refresh();

				//-Chrome

				dataGridView9.DataSource = LoadScanResultTable((int)ScanType.Chrome);
				TpjGc8kt3lK();
				btnChromeResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView9.RowCount);
				resultTabButton3.Text=string.Format(cResourceManager.LoadString("ChromeResltBottomHeading"), dataGridView9.RowCount);
				dataGridView9.Refresh();

				dataGridView10.DataSource = LoadScanResultTable((int)ScanType.ChromeCC);
				// Overwrites the SubHeading set above with the sum of both grids: 3 rows in grid 9
				// and 2 in grid 10 show 5.
				btnChromeResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView9.RowCount + dataGridView10.RowCount);
				resultTabButton1.Text = string.Format(cResourceManager.LoadString("ChromeExtensionResltBottomHeading"), dataGridView10.RowCount);
				dataGridView10.Refresh();
				
				//-Opera
				dataGridView7.DataSource = LoadScanResultTable((int)ScanType.Opera);
				LoadOperaResultView();
				btnOperaResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView7.RowCount);
				resultTabButton4.Text = string.Format(cResourceManager.LoadString("OperaResltBottomHeading"), dataGridView7.RowCount);
				dataGridView7.Refresh();

				dataGridView8.DataSource = LoadScanResultTable((int)ScanType.OperaCC);
				// Overwrites the SubHeading set above with the sum of grids 7 and 8, while each
				// tab button keeps its own grid's count.
				btnOperaResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView7.RowCount + dataGridView8.RowCount);
				resultTabButton2.Text = string.Format(cResourceManager.LoadString("OperaExtensionResltBottomHeading"), dataGridView8.RowCount);
				dataGridView8.Refresh();

				//-Outlook
				dataGridView4.DataSource = LoadScanResultTable((int)ScanType.Outlook);
				btnMSOutlookResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView4.RowCount);
				dataGridView4.Refresh();

				//-FileSystem
				dataGridView5.DataSource = LoadScanResultTable((int)ScanType.FileSystem);
				LoadFileSystemResultView();
				btnFileSystemResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView5.RowCount);
				dataGridView5.Refresh();

				//-Windows Registry
				dataGridView6.DataSource = LoadScanResultTable((int)ScanType.Registry);
				LoadRegistryResultView();
				btnRegistryResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), dataGridView6.RowCount);
				dataGridView6.Refresh();
				iBQGcQH2Xc1();

				//Set Scan Result Count
				int num = ksqGZBfepyA();

				// Two controls are hidden and four are shown once all grids are loaded.
				QthG0mDJkGc.Visible = false;
				IdVG0t4U84S.Visible = false;
				Scan_Result_btnGo.Visible = true;
				cpScanResItemCount.Visible = true;
				fppGhq9DOgt.Visible = true;
				tV6G0XRmtSO.Visible = true;

				//-Reset Flags
				YrEGMpYhS8j = false;
				cGlobalSettings.oScanSettings.chkSelectAll = false;
				this.text1 = string.Empty;
				cGlobalSettings.oScanSettings.cTotalItemSelected = string.Empty;
				cGlobalSettings.oScanSettings.cCurrentItemSelected = string.Empty;

				E2pGZkjr0B4();
				chkShowInformation.Checked = false;
				// Calling the handler directly applies the unchecked state even when Checked was
				// already false, because assigning an unchanged value raises no CheckedChanged
				// event.
				chkShowInformation_CheckedChanged(null, null);
				// DoEvents lets pending window messages, such as repaints from the grid refreshes,
				// run before the method returns.
				Application.DoEvents();
			}
			catch (Exception exception) {
				// A failure in any grid step skips all later grids and the flag resets.
				logger.WriteLog("LoadLastScanResultData", exception.Message);
			}
		}

		#endregion
	}
}
