using System;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;
using CalsaDex;

namespace CalsaDex.UserControls {
	public partial class ucScanner : UserControl {

		#region -  Tab View Methods -

		/// <summary>
		/// Sets the action buttons for the Chrome extension results. btnBack is always shown.
		/// btnShowFix appears only when the grid holds more than 10 rows, so exactly 10 rows keeps
		/// it hidden.
		/// </summary>
		private void LoadChromeExtensionResultView() {
			try {
				if (hQ6GhSFjR18.Rows.Count > 10) {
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
				// When no language is set, btnCleanThreat and btnAdvancedFix are left as they
				// were. With language "hr" they are also left untouched, and the "cns" action
				// never runs.
				if (cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
					// ToLower makes the "hr" and "cns" checks case-insensitive. A null NameAbbv
					// throws here, and the catch below logs the error.
					string str = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
					if (str != "hr") {
						if (hQ6GhSFjR18.Rows.Count > 10) {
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
						// For "cns", fRkGbin2fCm runs on the UI thread after the visibility
						// delegates above have been queued.
						if (str == "cns") {
							this.UIThread(new System.Action(fRkGbin2fCm));
						}
					}
				}
			}
			catch (Exception exception) {
				// Every view loader logs under the label "LoadIEResultView", so a log entry does
				// not say which tab failed.
				A0KGMw837gq.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		private void LoadOperaResultView() {
			try {
				if (pDcG0VIijA9.Rows.Count > 10) {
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
				A0KGMw837gq.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Same rules as LoadChromeExtensionResultView, applied to the Opera extension grid. For
		/// "cns" it ends by running OLyGb3T3ppZ.
		/// </summary>
		private void LoadOperaExtensionResultView() {
			try {
				if (R0tG0DKjQIK.Rows.Count > 10) {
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
						if (R0tG0DKjQIK.Rows.Count > 10) {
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
							this.UIThread(new System.Action(OLyGb3T3ppZ));
						}
					}
				}
			}
			catch (Exception exception) {
				A0KGMw837gq.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Unlike the browser views, the file system view sets btnCleanThreat and btnAdvancedFix
		/// without any language check.
		/// </summary>
		private void LoadFileSystemResultView() {
			try {
				if (ymnGhdO1DBL.Rows.Count > 10) {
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
				A0KGMw837gq.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		private void LoadRegistryResultView() {
			try {
				if (KfSGhFrAGE0.Rows.Count > 10) {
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
				A0KGMw837gq.WriteLog("LoadIEResultView", exception.Message);
			}
		}

		/// <summary>
		/// Binds the last scan's results to each tab and sets its headings. Any exception stops the
		/// remaining tabs from loading, logs the message and is not rethrown.
		/// </summary>
		public void LoadLastScanResultData() {

			try {

				//-IE
				Gr5GhhhvULQ.DataSource = LoadScanResultTable((int)eScanType.IE);
				aTDGcfyvW3N();
				btnIEResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), Gr5GhhhvULQ.RowCount);
				Gr5GhhhvULQ.Refresh();

				//-Firefox
				W8ZGhsWwYbs.DataSource = LoadScanResultTable((int)eScanType.Firefox);
				yn1Gc3VoqgW();
				btnFirefoxResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), W8ZGhsWwYbs.RowCount);
				W8ZGhsWwYbs.Refresh();

				//-Chrome

				sYVGh1YX5k0.DataSource = LoadScanResultTable((int)eScanType.Chrome);
				TpjGc8kt3lK();
				btnChromeResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), sYVGh1YX5k0.RowCount);
				X66GhDgSnZh.Text=string.Format(cResourceManager.LoadString("ChromeResltBottomHeading"), sYVGh1YX5k0.RowCount);
				sYVGh1YX5k0.Refresh();

				hQ6GhSFjR18.DataSource = LoadScanResultTable((int)eScanType.ChromeExtension);
				// This overwrites the heading set a few lines above, so the Chrome tab shows
				// browser rows plus extension rows. For example, 4 + 7 gives 11.
				btnChromeResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), sYVGh1YX5k0.RowCount + hQ6GhSFjR18.RowCount);
				vSEGhL8nLL0.Text = string.Format(cResourceManager.LoadString("ChromeExtensionResltBottomHeading"), hQ6GhSFjR18.RowCount);
				hQ6GhSFjR18.Refresh();
				
				//-Opera
				pDcG0VIijA9.DataSource = LoadScanResultTable((int)eScanType.Opera);
				// Opera visibility is worked out from the Opera grid only. The extension grid is
				// bound after this call and has no view loader call here, unlike
				// LoadOperaExtensionResultView.
				LoadOperaResultView();
				btnOperaResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), pDcG0VIijA9.RowCount);
				PJGG05PQlV8.Text = string.Format(cResourceManager.LoadString("OperaResltBottomHeading"), pDcG0VIijA9.RowCount);
				pDcG0VIijA9.Refresh();

				R0tG0DKjQIK.DataSource = LoadScanResultTable((int)eScanType.OperaExtension);
				// Like Chrome, the Opera tab heading is replaced with the combined count of both
				// grids.
				btnOperaResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), pDcG0VIijA9.RowCount + R0tG0DKjQIK.RowCount);
				Ow1G0Fu3waH.Text = string.Format(cResourceManager.LoadString("OperaExtensionResltBottomHeading"), R0tG0DKjQIK.RowCount);
				R0tG0DKjQIK.Refresh();

				//-Outlook
				RjPGhap8KUE.DataSource = LoadScanResultTable((int)eScanType.MSOutlook);
				btnMSOutlookResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), RjPGhap8KUE.RowCount);
				RjPGhap8KUE.Refresh();

				//-FileSystem
				ymnGhdO1DBL.DataSource = LoadScanResultTable((int)eScanType.FileSystem);
				LoadFileSystemResultView();
				btnFileSystemResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), ymnGhdO1DBL.RowCount);
				ymnGhdO1DBL.Refresh();

				//-Windows Registry
				KfSGhFrAGE0.DataSource = LoadScanResultTable((int)eScanType.Registry);
				LoadRegistryResultView();
				btnRegistryResult.SubHeading = string.Format(cResourceManager.LoadString("OverAllResultHeading"), KfSGhFrAGE0.RowCount);
				KfSGhFrAGE0.Refresh();
				iBQGcQH2Xc1();

				//Set Scan Result Count
				int num = ksqGZBfepyA();

				QthG0mDJkGc.Visible = false;
				IdVG0t4U84S.Visible = false;
				Scan_Result_btnGo.Visible = true;
				cpScanResItemCount.Visible = true;
				fppGhq9DOgt.Visible = true;
				tV6G0XRmtSO.Visible = true;

				//-Reset Flags
				YrEGMpYhS8j = false;
				// The selection state is cleared in the global settings as well as locally, so
				// selections from a previous scan do not carry over to the new results.
				cMyGlobalSettings.oScanSettings.chkSelectAll = false;
				this.odnGMb3KU8u = string.Empty;
				cMyGlobalSettings.oScanSettings.cTotalItemSelected = string.Empty;
				cMyGlobalSettings.oScanSettings.cCurrentItemSelected = string.Empty;

				E2pGZkjr0B4();
				chkShowInformation.Checked = false;
				// Passing null for the sender and event arguments runs this handler directly. It
				// is called after chkShowInformation is unchecked, so it sees the cleared state.
				FavGpwqONCi(null, null);
				// Processes pending messages, so the refreshed grids and buttons paint before this
				// method returns.
				Application.DoEvents();
			}
			catch (Exception exception) {
				A0KGMw837gq.WriteLog("LoadLastScanResultData", exception.Message);
			}
		}

		#endregion
	}
}
