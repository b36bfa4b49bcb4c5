/*
 * Holds one-statement helpers that put the scanner control's widgets into a known state. They
 * cover the selection flags and counts on the gridHeader columns, the visibility of overlay panels
 * and the loader, the enabled state of the rescan and cancel buttons, the progress value, label
 * texts loaded from localized resources, and which results page is showing. Every helper is void
 * and writes straight to the control's own fields, so all state lives in those widgets. Several
 * helpers that differ only by a numeric suffix have identical bodies, and when more than one
 * writes the same widget the last call wins.
 */
using System.Web.Security;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		/// <summary>
		/// Clears only the all-selected flag on gridHeader13 and leaves its selected count alone;
		/// ResetGridLCount1 or ResetGridLCount2 zeroes that count.
		/// </summary>
		private void DeactivateGridL1()
		{
			gridHeader13.SetAllSelected(false);
		}

		/// <summary>
		/// Calls Clear on whatever GetSelectedRows returns for gridHeader3. It does not touch the
		/// header's selected count, which ResetGridCCount1 sets on its own.
		/// </summary>
		private void ClearGridC()
		{
			gridHeader3.GetSelectedRows().Clear();
		}

		/// <summary>
		/// Sets the header's selected count straight to 0, whatever it was before, rather than
		/// counting it down.
		/// </summary>
		private void ResetGridCCount1()
		{
			gridHeader3.SetSelectedCount(0);
		}

		private void DeactivateGridC1()
		{
			gridHeader3.SetAllSelected(false);
		}

		/// <summary>
		/// Same pattern as ClearGridC, applied to gridHeader5: it empties the row collection but
		/// leaves the count and the all-selected flag to the matching ResetGridE and
		/// DeactivateGridE helpers.
		/// </summary>
		private void ClearGridE()
		{
			gridHeader5.GetSelectedRows().Clear();
		}

		private void ResetGridECount1()
		{
			gridHeader5.SetSelectedCount(0);
		}

		private void DeactivateGridE1()
		{
			gridHeader5.SetAllSelected(false);
		}

		private void ClearGridF()
		{
			gridHeader6.GetSelectedRows().Clear();
		}

		private void ResetGridFCount1()
		{
			gridHeader6.SetSelectedCount(0);
		}

		private void DeactivateGridF1()
		{
			gridHeader6.SetAllSelected(false);
		}

		private void ClearGridG()
		{
			gridHeader7.GetSelectedRows().Clear();
		}

		private void ResetGridGCount1()
		{
			gridHeader7.SetSelectedCount(0);
		}

		private void DeactivateGridG1()
		{
			gridHeader7.SetAllSelected(false);
		}

		private void ClearGridH()
		{
			gridHeader9.GetSelectedRows().Clear();
		}

		private void ResetGridHCount1()
		{
			gridHeader9.SetSelectedCount(0);
		}

		private void DeactivateGridH1()
		{
			gridHeader9.SetAllSelected(false);
		}

		private void ClearGridD()
		{
			gridHeader4.GetSelectedRows().Clear();
		}

		private void ResetGridDCount1()
		{
			gridHeader4.SetSelectedCount(0);
		}

		private void DeactivateGridD1()
		{
			gridHeader4.SetAllSelected(false);
		}

		/// <summary>
		/// Hides fppGhq9DOgt; ShowSelfProtectMask is the matching call that sets the same field
		/// visible again.
		/// </summary>
		private void HideSelfProtectMask()
		{
			fppGhq9DOgt.Visible = false;
		}

		/// <summary>
		/// Shows zRhG0KFQW72; HideLoader reverses it.
		/// </summary>
		private void ShowLoader()
		{
			zRhG0KFQW72.Visible = true;
		}

		/// <summary>
		/// Greys out btnReScan so it cannot be clicked until EnableReScan sets Enabled back to
		/// true.
		/// </summary>
		private void DisableReScan()
		{
			btnReScan.Enabled = false;
		}

		private void ShowSelfProtectMask()
		{
			fppGhq9DOgt.Visible = true;
		}

		private void HideLoader()
		{
			zRhG0KFQW72.Visible = false;
		}

		private void EnableReScan()
		{
			btnReScan.Enabled = true;
		}

		private void HideSelfProtectPanel1()
		{
			q94GhltSqq7.Visible = false;
		}

		private void SetLastRunText1()
		{
			// Looks up the label text by a resource key. The key is the string that i1RTn12l1QK
			// returns for a constant integer, and that integer is folded from the XOR expression
			// at compile time, so editing any operand changes which resource is loaded.
			RxwGhOvFHTr.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236606503));
		}

		private void ClearNumber1()
		{
			AmTGhIxnQ0t.Text = string.Empty;
		}

		/// <summary>
		/// Puts WrkGh7K3Rfd back to 0; ResetTaskProgress2 through ResetTaskProgress11 have the same
		/// body.
		/// </summary>
		private void ResetTaskProgress1()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void ResetTaskProgress2()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void ShowSelfProtectPanel()
		{
			q94GhltSqq7.Visible = true;
		}

		private void ShowStatusLabel1()
		{
			FRiG0eT789N.Visible = true;
		}

		private void SetStatusLabelText1()
		{
			// The ~ is applied to its operand before the XOR, because unary operators bind tighter
			// than ^. The resulting integer selects the resource key.
			FRiG0eT789N.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672307540));
		}

		private void HideSelfProtectPanel2()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ClearLastRun1()
		{
			RxwGhOvFHTr.Text = string.Empty;
		}

		/// <summary>
		/// The chained assignment first stores string.Empty in AmTGhIxnQ0t.Text. The value of that
		/// assignment expression, which is the assigned string.Empty and not a read back from the
		/// property, then goes to cEJGhNyKl6r.Text, so both labels end up empty.
		/// </summary>
		private void ClearTaskLabels1()
		{
			cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
		}

		/// <summary>
		/// Gridheaders A through L map to gridHeader1 through gridHeader13, skipping gridHeader8,
		/// which no helper here touches.
		/// </summary>
		private void DeactivateGridB1()
		{
			gridHeader2.SetAllSelected(false);
		}

		private void ResetGridBCount1()
		{
			gridHeader2.SetSelectedCount(0);
		}

		private void DeactivateGridI1()
		{
			gridHeader10.SetAllSelected(false);
		}

		private void ResetGridICount1()
		{
			gridHeader10.SetSelectedCount(0);
		}

		private void DeactivateGridJ1()
		{
			gridHeader11.SetAllSelected(false);
		}

		private void ResetGridJCount1()
		{
			gridHeader11.SetSelectedCount(0);
		}

		private void DeactivateGridK1()
		{
			gridHeader12.SetAllSelected(false);
		}

		private void ResetGridKCount1()
		{
			gridHeader12.SetSelectedCount(0);
		}

		private void DeactivateGridL2()
		{
			gridHeader13.SetAllSelected(false);
		}

		private void ResetGridLCount1()
		{
			gridHeader13.SetSelectedCount(0);
		}

		private void DeactivateGridF2()
		{
			gridHeader6.SetAllSelected(false);
		}

		private void ResetGridFCount2()
		{
			gridHeader6.SetSelectedCount(0);
		}

		private void DeactivateGridA1()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetGridACount1()
		{
			gridHeader1.SetSelectedCount(0);
		}

		private void DeactivateGridE2()
		{
			gridHeader5.SetAllSelected(false);
		}

		private void ResetGridECount2()
		{
			gridHeader5.SetSelectedCount(0);
		}

		private void DeactivateGridC2()
		{
			gridHeader3.SetAllSelected(false);
		}

		private void ResetGridCCount2()
		{
			gridHeader3.SetSelectedCount(0);
		}

		private void DeactivateGridG2()
		{
			gridHeader7.SetAllSelected(false);
		}

		private void ResetGridGCount2()
		{
			gridHeader7.SetSelectedCount(0);
		}

		private void DeactivateGridH2()
		{
			gridHeader9.SetAllSelected(false);
		}

		private void ResetGridHCount2()
		{
			gridHeader9.SetSelectedCount(0);
		}

		private void DeactivateGridD2()
		{
			gridHeader4.SetAllSelected(false);
		}

		private void ResetGridDCount2()
		{
			gridHeader4.SetSelectedCount(0);
		}

		private void ResetGridJCount2()
		{
			gridHeader11.SetSelectedCount(0);
		}

		private void DeactivateGridJ2()
		{
			gridHeader11.SetAllSelected(false);
		}

		private void DeactivateGridI2()
		{
			gridHeader10.SetAllSelected(false);
		}

		private void ResetGridICount2()
		{
			gridHeader10.SetSelectedCount(0);
		}

		private void DeactivateGridI3()
		{
			gridHeader10.SetAllSelected(false);
		}

		private void ResetGridICount3()
		{
			gridHeader10.SetSelectedCount(0);
		}

		private void ResetGridLCount2()
		{
			gridHeader13.SetSelectedCount(0);
		}

		private void DeactivateGridL3()
		{
			gridHeader13.SetAllSelected(false);
		}

		private void DeactivateGridK2()
		{
			gridHeader12.SetAllSelected(false);
		}

		private void ResetGridKCount2()
		{
			gridHeader12.SetSelectedCount(0);
		}

		private void DeactivateGridK3()
		{
			gridHeader12.SetAllSelected(false);
		}

		private void ResetGridKCount3()
		{
			gridHeader12.SetSelectedCount(0);
		}

		private void ResetGridBCount2()
		{
			gridHeader2.SetSelectedCount(0);
		}

		private void DeactivateGridB2()
		{
			gridHeader2.SetAllSelected(false);
		}

		private void ResetGridCCount3()
		{
			gridHeader3.SetSelectedCount(0);
		}

		private void DeactivateGridC3()
		{
			gridHeader3.SetAllSelected(false);
		}

		/// <summary>
		/// Disables kO5G0Pj0euq. No helper here turns it back on.
		/// </summary>
		private void DisableCancel()
		{
			kO5G0Pj0euq.Enabled = false;
		}

		/// <summary>
		/// Only marks the IE result button as checked. The page itself changes only through
		/// SelectIETab, so a caller needs both to keep the button and the page in step.
		/// </summary>
		private void CheckIEResult()
		{
			btnIEResult.Checked = true;
		}

		private void SelectIETab()
		{
			// Tab indices used here: 0 IE, 1 Firefox, 2 OEWinMail, 3 MSOutlook, 4 FileSystem, 5
			// Registry, 6 Opera, 7 Chrome. They must match the page order in tabResults, or a
			// button will show the wrong page.
			tabResults.SelectedIndex = 0;
		}

		private void CheckFirefoxResult()
		{
			btnFirefoxResult.Checked = true;
		}

		private void SelectFirefoxTab()
		{
			tabResults.SelectedIndex = 1;
		}

		private void CheckChromeResult1()
		{
			btnChromeResult.Checked = true;
		}

		/// <summary>
		/// The Chrome variants differ only in which result tab button they check: resultTabButton3
		/// here and resultTabButton1 in CheckChromeTabButton2. Both SelectChromeTab variants go to
		/// index 7.
		/// </summary>
		private void CheckChromeTabButton1()
		{
			resultTabButton3.Checked = true;
		}

		private void SelectChromeTab1()
		{
			tabResults.SelectedIndex = 7;
		}

		private void CheckChromeResult2()
		{
			btnChromeResult.Checked = true;
		}

		private void CheckChromeTabButton2()
		{
			resultTabButton1.Checked = true;
		}

		private void SelectChromeTab2()
		{
			tabResults.SelectedIndex = 7;
		}

		private void CheckOperaResult1()
		{
			btnOperaResult.Checked = true;
		}

		/// <summary>
		/// The Opera variants check resultTabButton4 here and resultTabButton2 in
		/// CheckOperaTabButton2. Both SelectOperaTab variants go to index 6.
		/// </summary>
		private void CheckOperaTabButton1()
		{
			resultTabButton4.Checked = true;
		}

		private void SelectOperaTab1()
		{
			tabResults.SelectedIndex = 6;
		}

		private void CheckOperaResult2()
		{
			btnOperaResult.Checked = true;
		}

		private void CheckOperaTabButton2()
		{
			resultTabButton2.Checked = true;
		}

		private void SelectOperaTab2()
		{
			tabResults.SelectedIndex = 6;
		}

		private void CheckOEWinMailResult()
		{
			btnOEWinMailResult.Checked = true;
		}

		private void SelectOEWinMailTab()
		{
			tabResults.SelectedIndex = 2;
		}

		private void CheckMSOutlookResult()
		{
			btnMSOutlookResult.Checked = true;
		}

		private void SelectMSOutlookTab()
		{
			tabResults.SelectedIndex = 3;
		}

		private void CheckFileSystemResult()
		{
			btnFileSystemResult.Checked = true;
		}

		private void SelectFileSystemTab()
		{
			tabResults.SelectedIndex = 4;
		}

		private void CheckRegistryResult()
		{
			btnRegistryResult.Checked = true;
		}

		private void SelectRegistryTab()
		{
			tabResults.SelectedIndex = 5;
		}

		private void HideStatusLabel()
		{
			FRiG0eT789N.Visible = false;
		}

		private void HideSelfProtectPanel3()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ClearLastRun2()
		{
			RxwGhOvFHTr.Text = string.Empty;
		}

		private void ClearTaskLabels2()
		{
			// Same double clear as ClearTaskLabels1: both task labels become string.Empty.
			cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
		}

		private void ResetGridACount2()
		{
			gridHeader1.SetSelectedCount(0);
		}

		private void DeactivateGridA2()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetGridACount3()
		{
			gridHeader1.SetSelectedCount(0);
		}

		private void DeactivateGridA3()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetGridACount4()
		{
			gridHeader1.SetSelectedCount(0);
		}

		private void DeactivateGridA4()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetGridACount5()
		{
			gridHeader1.SetSelectedCount(0);
		}

		private void DeactivateGridA5()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetGridACount6()
		{
			gridHeader1.SetSelectedCount(0);
		}

		private void DeactivateGridA6()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetTaskProgress3()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void HideSelfProtectPanel4()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ShowStatusLabel2()
		{
			FRiG0eT789N.Visible = true;
		}

		private void SetStatusLabelText2()
		{
			// The left operand is shifted one bit before the XOR, because << binds tighter than ^.
			// The combined constant picks the resource key for the status text.
			FRiG0eT789N.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271636780));
		}

		private void HideSelfProtectPanel5()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ClearLastRun3()
		{
			RxwGhOvFHTr.Text = string.Empty;
		}

		private void ClearTaskLabels3()
		{
			cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
		}

		private void ResetTaskProgress4()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void DeactivateGridA7()
		{
			gridHeader1.SetAllSelected(false);
		}

		private void ResetTaskProgress5()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void SetLastRunText2()
		{
			// The text is a localized resource followed by a second string from i1RTn12l1QK. That
			// second string is appended as returned and is not passed through LoadString. The
			// unchecked block lets the constant subtraction be written without a compile-time
			// overflow check.
			RxwGhOvFHTr.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521689726)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734123562);
		}

		private void ClearNumber2()
		{
			AmTGhIxnQ0t.Text = string.Empty;
		}

		private void SetCurrentTaskText1()
		{
			// Fills the current-task label from a resource. Pair it with ClearNumber2 when the
			// number label should be blanked at the same time.
			cEJGhNyKl6r.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638565818));
		}

		private void HideSelfProtectPanel6()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ShowStatusLabel3()
		{
			FRiG0eT789N.Visible = true;
		}

		private void SetStatusLabelText3()
		{
			// The addition happens first and the XOR second. The unchecked context allows the
			// folded sum to wrap if it goes past the int range instead of failing to compile.
			FRiG0eT789N.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118957801));
		}

		/// <summary>
		/// Reads gridHeader2's count and writes it back one lower. Starting from 5 it stores 4, and
		/// starting from 0 it passes -1, because nothing here checks for a floor.
		/// </summary>
		private void DecrementGridBCount()
		{
			gridHeader2.SetSelectedCount(gridHeader2.GetSelectedCount() - 1);
		}

		private void HideSelfProtectPanel7()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ClearLastRun4()
		{
			RxwGhOvFHTr.Text = string.Empty;
		}

		private void ClearTaskLabels4()
		{
			cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
		}

		private void ResetTaskProgress6()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void DeactivateGridB3()
		{
			gridHeader2.SetAllSelected(false);
		}

		private void ResetTaskProgress7()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void SetLastRunText3()
		{
			// The unchecked wraps the whole expression. The second operand, 451935042 minus a
			// negative number, is larger than int.MaxValue, so without unchecked it would be a
			// compile-time overflow error. In each key expression, + and - bind tighter than ^.
			RxwGhOvFHTr.Text = unchecked(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1122589943 + 22347831 ^ -1100349618)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(451935042 - -1982775110 ^ -1860294554));
		}

		private void ClearNumber3()
		{
			AmTGhIxnQ0t.Text = string.Empty;
		}

		private void SetCurrentTaskText2()
		{
			cEJGhNyKl6r.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149836112));
		}

		private void HideSelfProtectPanel8()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ShowStatusLabel4()
		{
			FRiG0eT789N.Visible = true;
		}

		private void SetStatusLabelText4()
		{
			FRiG0eT789N.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276505640));
		}

		private void HideSelfProtectPanel9()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ClearLastRun5()
		{
			RxwGhOvFHTr.Text = string.Empty;
		}

		private void ClearTaskLabels5()
		{
			cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
		}

		private void ResetTaskProgress8()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void DeactivateGridI4()
		{
			gridHeader10.SetAllSelected(false);
		}

		private void ResetTaskProgress9()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void SetLastRunText4()
		{
			// Same shape as SetLastRunText2: a localized prefix joined to an unlocalized string,
			// each chosen by its own folded constant.
			RxwGhOvFHTr.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166639544)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103339032);
		}

		private void ClearNumber4()
		{
			AmTGhIxnQ0t.Text = string.Empty;
		}

		private void SetCurrentTaskText3()
		{
			cEJGhNyKl6r.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521489628));
		}

		private void HideSelfProtectPanel10()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ShowStatusLabel5()
		{
			FRiG0eT789N.Visible = true;
		}

		private void SetStatusLabelText5()
		{
			FRiG0eT789N.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917548248));
		}

		/// <summary>
		/// Counts gridHeader11 down by one, like DecrementGridBCount. From 0 it likewise passes -1.
		/// </summary>
		private void DecrementGridJCount()
		{
			gridHeader11.SetSelectedCount(gridHeader11.GetSelectedCount() - 1);
		}

		private void HideSelfProtectPanel11()
		{
			q94GhltSqq7.Visible = false;
		}

		private void ClearLastRun6()
		{
			RxwGhOvFHTr.Text = string.Empty;
		}

		private void ClearTaskLabels6()
		{
			cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
		}

		private void ResetTaskProgress10()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void DeactivateGridJ3()
		{
			gridHeader11.SetAllSelected(false);
		}

		private void ResetTaskProgress11()
		{
			WrkGh7K3Rfd.Value = 0;
		}

		private void SetLastRunText5()
		{
			// The last of the last-run text setters. No unchecked is needed here because both
			// operands are plain int literals combined with XOR, which cannot overflow.
			RxwGhOvFHTr.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190896272)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414052004);
		}
	}
}
