/*
 * Partial-class helpers for the scanner control's results area, each method doing one small UI
 * step: enabling the Go button and the tV6G0XRmtSO button, relaying out or repainting a result
 * grid, rewriting a heading or tab caption with its grid's row count, switching the results tab,
 * and resetting a grid header's selection state. The grids map to sources as follows:
 * dataGridView1 IE, 2 Firefox, 3 Outlook Express/Windows Mail, 4 Outlook, 5 file system, 6
 * registry, 7 and 8 Opera, 9 and 10 Chrome. Chrome and Opera each have two grids that share one
 * tab page and one summed heading. As with any WinForms control access, these methods must run on
 * the thread that created the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// The numbered EnableSecondButtonN methods all do the same thing: each sets
        /// tV6G0XRmtSO.Enabled to true and touches no other state. Calling one when the button is
        /// already enabled changes nothing.
        /// </summary>
        private void EnableSecondButton1()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        /// <summary>
        /// The numbered EnableGoButtonN methods each set Scan_Result_btnGo.Enabled to true. In this
        /// file only DisableThirdButton disables a button, and it acts on kO5G0Pj0euq, not on this
        /// one.
        /// </summary>
        private void EnableGoButton1()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton2()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton2()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton3()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton3()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton4()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton4()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton5()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton5()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton6()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton6()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton7()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton7()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton8()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton8()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton9()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton9()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        /// <summary>
        /// Highest-numbered second-button enabler in this group; EnableSecondButton11 to 19 further
        /// down behave the same way.
        /// </summary>
        private void EnableSecondButton10()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        /// <summary>
        /// PerformLayout makes the grid apply its pending layout immediately instead of waiting for
        /// the next layout pass. This group's IE grid is dataGridView1.
        /// </summary>
        private void LayoutIEGrid1()
        {
            dataGridView1.PerformLayout();
        }

        /// <summary>
        /// The Outlook Express/Windows Mail results live in dataGridView3, which lines up with tab
        /// index 2 in ShowOEWinMailTab.
        /// </summary>
        private void LayoutOEWinMailGrid1()
        {
            dataGridView3.PerformLayout();
        }

        private void LayoutFirefoxGrid1()
        {
            dataGridView2.PerformLayout();
        }

        /// <summary>
        /// The file system results live in dataGridView5, and the Outlook results in dataGridView4.
        /// The grid numbers do not follow the order of the tabs.
        /// </summary>
        private void LayoutFileSystemGrid1()
        {
            dataGridView5.PerformLayout();
        }

        private void LayoutOutlookGrid1()
        {
            dataGridView4.PerformLayout();
        }

        private void LayoutRegistryGrid1()
        {
            dataGridView6.PerformLayout();
        }

        /// <summary>
        /// Chrome has two grids, dataGridView9 and dataGridView10, and each needs its own layout
        /// call.
        /// </summary>
        private void LayoutChromeFirstGrid1()
        {
            dataGridView9.PerformLayout();
        }

        private void LayoutChromeSecondGrid1()
        {
            dataGridView10.PerformLayout();
        }

        /// <summary>
        /// Opera's two grids are dataGridView7 and dataGridView8, and they are laid out separately.
        /// </summary>
        private void LayoutOperaFirstGrid1()
        {
            dataGridView7.PerformLayout();
        }

        private void LayoutOperaSecondGrid1()
        {
            dataGridView8.PerformLayout();
        }

        /// <summary>
        /// The second numbered set repeats the first set's mapping grid for grid, so either set
        /// gives the same layout result.
        /// </summary>
        private void LayoutIEGrid2()
        {
            dataGridView1.PerformLayout();
        }

        private void LayoutOEWinMailGrid2()
        {
            dataGridView3.PerformLayout();
        }

        private void LayoutFirefoxGrid2()
        {
            dataGridView2.PerformLayout();
        }

        private void LayoutFileSystemGrid2()
        {
            dataGridView5.PerformLayout();
        }

        private void LayoutOutlookGrid2()
        {
            dataGridView4.PerformLayout();
        }

        private void LayoutRegistryGrid2()
        {
            dataGridView6.PerformLayout();
        }

        private void LayoutChromeFirstGrid2()
        {
            dataGridView9.PerformLayout();
        }

        private void LayoutChromeSecondGrid2()
        {
            dataGridView10.PerformLayout();
        }

        private void LayoutOperaFirstGrid2()
        {
            dataGridView7.PerformLayout();
        }

        private void LayoutOperaSecondGrid2()
        {
            dataGridView8.PerformLayout();
        }

        /// <summary>
        /// The format string comes from LoadString, keyed by the value of the integer expression
        /// passed through i1RTn12l1QK, and RowCount fills placeholder {0}. If the loaded text has
        /// no {0}, the count is dropped. A placeholder above {0}, or a null string, makes
        /// string.Format throw. RowCount includes the new-row placeholder when the grid allows
        /// user-added rows.
        /// </summary>
        private void UpdateIEResultHeading()
        {
            btnIEResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827147244)), dataGridView1.RowCount);
        }

        /// <summary>
        /// gridHeader1 is the header paired with dataGridView1. The call passes false to
        /// SetAllSelected and leaves the grid's rows and the header's selected-rows collection
        /// untouched.
        /// </summary>
        private void DeactivateIEHelper1()
        {
            gridHeader1.SetAllSelected(false);
        }

        /// <summary>
        /// Invalidate only queues a repaint, which happens when the message loop next runs; it does
        /// not paint synchronously.
        /// </summary>
        private void InvalidateIEGrid()
        {
            dataGridView1.Invalidate();
        }

        /// <summary>
        /// Same heading pattern as IE, here using dataGridView2's row count for btnFirefoxResult.
        /// </summary>
        private void UpdateFirefoxResultHeading()
        {
            btnFirefoxResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-78445278 ^ -78568306)), dataGridView2.RowCount);
        }

        private void DeactivateFirefoxHelper1()
        {
            gridHeader2.SetAllSelected(false);
        }

        private void InvalidateFirefoxGrid()
        {
            dataGridView2.Invalidate();
        }

        /// <summary>
        /// Outlook pairs gridHeader5 with dataGridView4. Header and grid numbers differ, so check
        /// this mapping before reusing a header elsewhere.
        /// </summary>
        private void UpdateOutlookResultHeading()
        {
            btnMSOutlookResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24282359)), dataGridView4.RowCount);
        }

        private void DeactivateOutlookHelper()
        {
            gridHeader5.SetAllSelected(false);
        }

        private void InvalidateOutlookGrid()
        {
            dataGridView4.Invalidate();
        }

        /// <summary>
        /// The file system heading counts dataGridView5, whose header is gridHeader6.
        /// </summary>
        private void UpdateFileSystemResultHeading()
        {
            btnFileSystemResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672456876)), dataGridView5.RowCount);
        }

        private void DeactivateFileSystemHelper()
        {
            gridHeader6.SetAllSelected(false);
        }

        private void InvalidateFileSystemGrid()
        {
            dataGridView5.Invalidate();
        }

        /// <summary>
        /// The registry heading counts dataGridView6, whose header is gridHeader7.
        /// </summary>
        private void UpdateRegistryResultHeading()
        {
            btnRegistryResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223851862)), dataGridView6.RowCount);
        }

        private void DeactivateRegistryHelper()
        {
            gridHeader7.SetAllSelected(false);
        }

        private void InvalidateRegistryGrid()
        {
            dataGridView6.Invalidate();
        }

        /// <summary>
        /// The Opera heading shows the total of both Opera grids. For example, 4 rows in
        /// dataGridView7 and 2 in dataGridView8 give a sub-heading count of 6, while the two tab
        /// captions show 4 and 2.
        /// </summary>
        private void UpdateOperaResultHeading()
        {
            btnOperaResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-651425791 ^ -651286099)), dataGridView7.RowCount + dataGridView8.RowCount);
        }

        /// <summary>
        /// resultTabButton4 carries the count for dataGridView7 only. The caption is replaced
        /// through Text, not through SubHeading as on the source buttons.
        /// </summary>
        private void UpdateOperaFirstTabText()
        {
            resultTabButton4.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915043562)), dataGridView7.RowCount);
        }

        /// <summary>
        /// resultTabButton2 shows the row count for dataGridView8.
        /// </summary>
        private void UpdateOperaSecondTabText()
        {
            resultTabButton2.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017228276)), dataGridView8.RowCount);
        }

        /// <summary>
        /// The Opera grids use gridHeader12 for dataGridView7 and gridHeader13 for dataGridView8.
        /// </summary>
        private void DeactivateOperaFirstHelper1()
        {
            gridHeader12.SetAllSelected(false);
        }

        private void InvalidateOperaFirstGrid()
        {
            dataGridView7.Invalidate();
        }

        private void DeactivateOperaSecondHelper1()
        {
            gridHeader13.SetAllSelected(false);
        }

        private void InvalidateOperaSecondGrid()
        {
            dataGridView8.Invalidate();
        }

        /// <summary>
        /// The Chrome heading adds dataGridView9 and dataGridView10. With 3 and 5 rows it shows 8,
        /// and the tab captions show 3 and 5.
        /// </summary>
        private void UpdateChromeResultHeading()
        {
            btnChromeResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830114790)), dataGridView9.RowCount + dataGridView10.RowCount);
        }

        private void UpdateChromeFirstTabText()
        {
            // resultTabButton3 is tied to dataGridView9, and resultTabButton1 to dataGridView10.
            resultTabButton3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521676694)), dataGridView9.RowCount);
        }

        private void UpdateChromeSecondTabText()
        {
            resultTabButton1.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692280784)), dataGridView10.RowCount);
        }

        /// <summary>
        /// The Chrome grids use gridHeader10 for dataGridView9 and gridHeader11 for dataGridView10.
        /// </summary>
        private void DeactivateChromeFirstHelper1()
        {
            gridHeader10.SetAllSelected(false);
        }

        private void InvalidateChromeFirstGrid()
        {
            dataGridView9.Invalidate();
        }

        private void DeactivateChromeSecondHelper1()
        {
            gridHeader11.SetAllSelected(false);
        }

        private void InvalidateChromeSecondGrid()
        {
            dataGridView10.Invalidate();
        }

        /// <summary>
        /// ShowAlertIcon and ShowOkIcon both write EHbGh2twTlp.Image, so whichever runs last
        /// decides which icon shows.
        /// </summary>
        private void ShowAlertIcon()
        {
            EHbGh2twTlp.Image = Properties.Resources.alert_icon;
        }

        /// <summary>
        /// SetTotalLabelColor1 and SetTotalLabelColor2 both set the foreground to black.
        /// </summary>
        private void SetTotalLabelColor1()
        {
            TZQG0d8s4a3.ForeColor = Color.Black;
        }

        /// <summary>
        /// Each SetTotalLabelTextN formats m_TotalItemCount into TZQG0d8s4a3 using a different
        /// resource key, so the wording changes while the same count field supplies the number.
        /// </summary>
        private void SetTotalLabelText1()
        {
            TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1434762828 ^ -1434909518)), m_TotalItemCount);
        }

        private void SetTotalLabelText2()
        {
            TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564947873)), m_TotalItemCount);
        }

        private void SetTotalLabelText3()
        {
            TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266137589)), m_TotalItemCount);
        }

        private void SetTotalLabelText4()
        {
            // SetTotalLabelText4 and SetTotalLabelText6 pass the same key expression, so for the
            // same m_TotalItemCount they produce identical text.
            TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187431304)), m_TotalItemCount);
        }

        private void SetTotalLabelText5()
        {
            TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751849277)), m_TotalItemCount);
        }

        private void SetTotalLabelText6()
        {
            TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187431304)), m_TotalItemCount);
        }

        private void ShowOkIcon()
        {
            EHbGh2twTlp.Image = Properties.Resources.ok_alert;
        }

        private void SetTotalLabelColor2()
        {
            TZQG0d8s4a3.ForeColor = Color.Black;
        }

        /// <summary>
        /// Sets the field boUGMyl2FeP to false. Nothing in this file sets it back to true.
        /// </summary>
        private void ResetBusyFlag()
        {
            boUGMyl2FeP = false;
        }

        /// <summary>
        /// InvalidateGoButton and InvalidateSecondButton queue repaints, while the RefreshGoButtonN
        /// methods repaint Scan_Result_btnGo at once.
        /// </summary>
        private void InvalidateGoButton()
        {
            Scan_Result_btnGo.Invalidate();
        }

        private void InvalidateSecondButton()
        {
            tV6G0XRmtSO.Invalidate();
        }

        private void EnableGoButton10()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton11()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        /// <summary>
        /// Refresh invalidates the button and then forces a synchronous paint, so the new state is
        /// drawn even if the message loop does not run soon afterward.
        /// </summary>
        private void RefreshGoButton1()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void EnableGoButton11()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton12()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void RefreshGoButton2()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void EnableGoButton12()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton13()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton13()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton14()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void RefreshGoButton3()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void EnableGoButton14()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton15()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void EnableGoButton15()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton16()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void RefreshGoButton4()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void RefreshGoButton5()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void EnableGoButton16()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton17()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void RefreshGoButton6()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void EnableGoButton17()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton18()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void RefreshGoButton7()
        {
            Scan_Result_btnGo.Refresh();
        }

        private void EnableGoButton18()
        {
            Scan_Result_btnGo.Enabled = true;
        }

        private void EnableSecondButton19()
        {
            tV6G0XRmtSO.Enabled = true;
        }

        private void RefreshGoButton8()
        {
            Scan_Result_btnGo.Refresh();
        }

        /// <summary>
        /// Cell 0 of each row is treated as the check column. Convert.ToBoolean returns false for a
        /// null value, parses strings such as "True", throws FormatException on other strings, and
        /// throws InvalidCastException for values that do not implement IConvertible. All the
        /// numbered IsRowCheckedN variants have the same body.
        /// </summary>
        private static bool IsRowChecked1(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked2(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked3(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked4(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked5(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked6(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked7(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked8(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked9(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked10(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        private static bool IsRowChecked11(DataGridViewRow row)
        {
            return Convert.ToBoolean(row.Cells[0].Value);
        }

        /// <summary>
        /// Sets kO5G0Pj0euq.Enabled to false; this is the only method in this file that disables a
        /// control.
        /// </summary>
        private void DisableThirdButton()
        {
            kO5G0Pj0euq.Enabled = false;
        }

        /// <summary>
        /// Selecting a source is done in two steps: checking its result button and setting
        /// tabResults.SelectedIndex. Neither step triggers the other here, so a caller needs both
        /// to keep the button and the page in agreement.
        /// </summary>
        private void SelectIEResultButton()
        {
            btnIEResult.Checked = true;
        }

        private void ShowIETab()
        {
            // Tab indices used here are IE 0, Firefox 1, Outlook Express/Windows Mail 2, Outlook
            // 3, file system 4, registry 5, Opera 6 and Chrome 7.
            tabResults.SelectedIndex = 0;
        }

        private void SelectFirefoxResultButton()
        {
            btnFirefoxResult.Checked = true;
        }

        private void ShowFirefoxTab()
        {
            tabResults.SelectedIndex = 1;
        }

        /// <summary>
        /// Both Chrome grids are shown on tab page 7. Which grid is meant is told by checking
        /// resultTabButton3 or resultTabButton1, not by the page index.
        /// </summary>
        private void SelectChromeResultButton1()
        {
            btnChromeResult.Checked = true;
        }

        private void SelectChromeFirstTabButton()
        {
            resultTabButton3.Checked = true;
        }

        private void ShowChromeTab1()
        {
            // Page index 7 is shared by ShowChromeTab1 and ShowChromeTab2.
            tabResults.SelectedIndex = 7;
        }

        private void SelectChromeResultButton2()
        {
            btnChromeResult.Checked = true;
        }

        private void SelectChromeSecondTabButton()
        {
            resultTabButton1.Checked = true;
        }

        private void ShowChromeTab2()
        {
            tabResults.SelectedIndex = 7;
        }

        /// <summary>
        /// Opera follows the Chrome pattern: btnOperaResult is checked, and resultTabButton4 or
        /// resultTabButton2 picks the grid on page 6.
        /// </summary>
        private void SelectOperaResultButton1()
        {
            btnOperaResult.Checked = true;
        }

        private void SelectOperaFirstTabButton()
        {
            resultTabButton4.Checked = true;
        }

        private void ShowOperaTab1()
        {
            // Page index 6 is shared by both Opera views.
            tabResults.SelectedIndex = 6;
        }

        private void SelectOperaResultButton2()
        {
            btnOperaResult.Checked = true;
        }

        private void SelectOperaSecondTabButton()
        {
            resultTabButton2.Checked = true;
        }

        private void ShowOperaTab2()
        {
            tabResults.SelectedIndex = 6;
        }

        private void SelectOEWinMailResultButton()
        {
            btnOEWinMailResult.Checked = true;
        }

        private void ShowOEWinMailTab()
        {
            // Index 2 is the Outlook Express/Windows Mail page, which belongs with
            // btnOEWinMailResult.
            tabResults.SelectedIndex = 2;
        }

        private void SelectOutlookResultButton()
        {
            btnMSOutlookResult.Checked = true;
        }

        private void ShowOutlookTab()
        {
            // Index 3 is the Outlook page.
            tabResults.SelectedIndex = 3;
        }

        private void SelectFileSystemResultButton()
        {
            btnFileSystemResult.Checked = true;
        }

        private void ShowFileSystemTab()
        {
            // Index 4 is the file system page.
            tabResults.SelectedIndex = 4;
        }

        private void SelectRegistryResultButton()
        {
            btnRegistryResult.Checked = true;
        }

        private void ShowRegistryTab()
        {
            // Index 5 is the registry page.
            tabResults.SelectedIndex = 5;
        }

        /// <summary>
        /// Sets FRiG0eT789N.Visible to false; nothing in this file makes it visible again.
        /// </summary>
        private void HideInfoLabel()
        {
            FRiG0eT789N.Visible = false;
        }

        /// <summary>
        /// Clears the collection that gridHeader1.GetSelectedRows returns. The grid's row
        /// checkboxes are not changed, so cell 0 values read by IsRowCheckedN stay as they were.
        /// </summary>
        private void ClearIEHelperItems()
        {
            gridHeader1.GetSelectedRows().Clear();
        }

        /// <summary>
        /// Sets gridHeader1's selected count to zero. This is independent of the Clear call above,
        /// so a full reset needs both calls plus SetAllSelected(false).
        /// </summary>
        private void ResetIEHelperValue()
        {
            gridHeader1.SetSelectedCount(0);
        }

        /// <summary>
        /// Same call as DeactivateIEHelper1. This one sits with the clear and count-reset steps
        /// that make up the IE header reset.
        /// </summary>
        private void DeactivateIEHelper2()
        {
            gridHeader1.SetAllSelected(false);
        }

        /// <summary>
        /// Firefox header reset on gridHeader2, which pairs with dataGridView2.
        /// </summary>
        private void ClearFirefoxHelperItems()
        {
            gridHeader2.GetSelectedRows().Clear();
        }

        private void ResetFirefoxHelperValue()
        {
            gridHeader2.SetSelectedCount(0);
        }

        private void DeactivateFirefoxHelper2()
        {
            gridHeader2.SetAllSelected(false);
        }

        /// <summary>
        /// Chrome header resets run on gridHeader10 and gridHeader11, one per Chrome grid.
        /// </summary>
        private void ClearChromeFirstHelperItems()
        {
            gridHeader10.GetSelectedRows().Clear();
        }

        private void ResetChromeFirstHelperValue()
        {
            gridHeader10.SetSelectedCount(0);
        }

        private void DeactivateChromeFirstHelper2()
        {
            gridHeader10.SetAllSelected(false);
        }

        private void ClearChromeSecondHelperItems()
        {
            gridHeader11.GetSelectedRows().Clear();
        }

        private void ResetChromeSecondHelperValue()
        {
            gridHeader11.SetSelectedCount(0);
        }

        private void DeactivateChromeSecondHelper2()
        {
            gridHeader11.SetAllSelected(false);
        }

        /// <summary>
        /// Opera header resets run on gridHeader12 and gridHeader13.
        /// </summary>
        private void ClearOperaFirstHelperItems()
        {
            gridHeader12.GetSelectedRows().Clear();
        }

        private void ResetOperaFirstHelperValue()
        {
            gridHeader12.SetSelectedCount(0);
        }

        private void DeactivateOperaFirstHelper2()
        {
            gridHeader12.SetAllSelected(false);
        }

        private void ClearOperaSecondHelperItems()
        {
            gridHeader13.GetSelectedRows().Clear();
        }

        /// <summary>
        /// Zeroes gridHeader13's selected count. This file has no matching SetAllSelected(false)
        /// reset method for gridHeader13 after this one; DeactivateOperaSecondHelper1 makes that
        /// call.
        /// </summary>
        private void ResetOperaSecondHelperValue()
        {
            gridHeader13.SetSelectedCount(0);
        }
    }
}
