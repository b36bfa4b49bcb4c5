/*
 * Refreshes the scanner control's result sections and its summary count, and routes section
 * clicks. UpdateScanResultSections takes a section index. Each block that matches the index passes
 * its grid to ReSetRepairStateInGridOnArchivedFile, gives the section header a zero caption when
 * the grid has no rows, and calls DisplayAction on the grid. m_ShowTotalResultPic selects every
 * block at once. The method then builds the summary text or tooltip from m_TotalItemCount and four
 * processed-item counters, shrinks the count font until the text fits, centres the count panel and
 * saves the last scan summary. Each click handler passes a fixed section index to
 * SetScanResultBtnPos and then calls setClearShredToolTip.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using ElreTia;
using CalsaDex.lang;
using Microsoft.VisualBasic.Devices;


namespace CalsaDex.UserControls
{    
    public partial class ucScanner : UserControl
    {
        #region Properties, Globals Declaration

        /// <summary>
        /// Sentinel section index. Every section test in UpdateScanResultSections also accepts this
        /// value, so passing 21 refreshes all section blocks in one call. It must stay different
        /// from the per-section indexes 0 to 7.
        /// </summary>
        private const int m_ShowTotalResultPic = 21;

        #endregion

        #region Drawing Functions

        /// <summary>
        /// ChkItemClickIndex picks which section blocks run: 0, 1, 3, 4, 5, 6 or 7, or
        /// m_ShowTotalResultPic for all of them. Any other value, such as 2, runs no section block,
        /// but the summary text, font fitting, layout and Save_LastScanSummary still run
        /// afterwards.
        /// </summary>
        private void UpdateScanResultSections(int ChkItemClickIndex)
        {
            try
            {
                // Each section follows the same order: reset the grid's repair state, set the
                // "(0)" header caption if the grid is empty, then call DisplayAction. Every UI
                // change is wrapped in an Action and handed to ControlExtensions.UIThread, but the
                // RowCount and null-header tests are evaluated directly.
                if (ChkItemClickIndex == 0 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() =>
                    {
                        ReSetRepairStateInGridOnArchivedFile(dataGridView1);
                    }));
                    // The header caption is only replaced when the grid has no rows, and a null
                    // header is skipped. A grid with rows keeps whatever caption it already has.
                    if (dataGridView1.RowCount == 0)
                    {
                        if (gridHeader1 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader1, "SA (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView1)));
                }
                if (ChkItemClickIndex == 1 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() =>
                    {
                        ReSetRepairStateInGridOnArchivedFile(dataGridView2);
                    }));
                    // Same empty-grid and null-header test as the other sections, combined into
                    // one condition.
                    if (dataGridView2.RowCount == 0 && gridHeader2 != null)
                    {
                        ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader2, "PE (0)")));
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView2)));
                }
                if (ChkItemClickIndex == 3 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() =>
                    {
                        ReSetRepairStateInGridOnArchivedFile(dataGridView4);
                    }));
                    if (dataGridView4.RowCount == 0)
                    {
                        if (gridHeader5 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader5, "REG (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView4)));
                }
                if (ChkItemClickIndex == 4 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() =>
                    {
                        ReSetRepairStateInGridOnArchivedFile(dataGridView5);
                    }));
                    if (dataGridView5.RowCount == 0)
                    {
                        if (gridHeader6 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader6, "IFL (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView5)));
                }
                if (ChkItemClickIndex == 5 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() =>
                    {
                        ReSetRepairStateInGridOnArchivedFile(dataGridView6);
                    }));
                    if (dataGridView6.RowCount == 0)
                    {
                        if (gridHeader7 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader7, "DIR (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView6)));
                }
                // Index 6 covers three grids. DisplayAction runs for dataGridView7, 8 and 10 up
                // front, and again for 7 and 8 after their headers (gridHeader12 and gridHeader13)
                // are updated. dataGridView10 has no header check here; that is handled under
                // index 7.
                if (ChkItemClickIndex == 6 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView7)));
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView8)));
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView10)));
                    if (dataGridView7.RowCount == 0)
                    {
                        if (gridHeader12 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader12, "RDC (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView7)));
                    if (dataGridView8.RowCount == 0)
                    {
                        if (gridHeader13 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader13, "RDB (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView8)));
                }
                // Index 7 first redisplays dataGridView1, 2 and 4. It then handles the headers for
                // dataGridView9 (gridHeader10) and dataGridView10 (gridHeader11), so grid 10's
                // empty caption only appears through this index or the sentinel.
                if (ChkItemClickIndex == 7 || ChkItemClickIndex == m_ShowTotalResultPic)
                {
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView1)));
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView2)));
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView4)));
                    if (dataGridView9.RowCount == 0)
                    {
                        if (gridHeader10 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader10, "ARC (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView9)));
                    if (dataGridView10.RowCount == 0)
                    {
                        if (gridHeader11 != null)
                        {
                            ControlExtensions.UIThread(this, new Action(() =>
                            ShowSectionResForFile(gridHeader11, "RDM (0)")));
                        }
                    }
                    ControlExtensions.UIThread(this, new Action(() => DisplayAction(dataGridView10)));
                }

                // Sum of the items already processed. Example: 2 deleted, 1 redacted, 0 encrypted
                // and 3 excluded give 6. With m_TotalItemCount 10, the tooltip below reports 10
                // found, 6 processed and 4 remaining.
                int ExclusionItemCount = m_DeletedItemCount + m_RedactedItemCount + m_EncryptedItemCount + m_ExclusionItemCount;
                int pnItemSizeInDialog = m_TotalItemCount;

                // A positive total takes this branch, which sets either the tooltip or the label
                // text and then resizes and centres the count. A total of zero or less takes the
                // else branch, which also clears the scanning state.
                if (pnItemSizeInDialog > 0)
                {
                    // When some items are already processed, the tooltip is updated and
                    // TZQG0d8s4a3.Text is left unchanged. When none are, only the label text is
                    // set.
                    if (ExclusionItemCount > 0)
                    {
                        // If CurrentLangSettings is null, neither the tooltip nor the label text
                        // is set here, but the font fitting and layout below still run on the
                        // existing label text.
                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            // Languages other than "ja" always get the plural message. Under "ja",
                            // a total of 1 gets the singular wording through ChangeToolTip, and
                            // any other total goes through ChangeToolTip_Jp.
                            if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != "ja")
                            {
                                ControlExtensions.UIThread(this, new Action(() =>
                                ChangeToolTip("I found " + pnItemSizeInDialog
                                        + " artifacts, but I have already processed " + ExclusionItemCount + " of them. Continue scanning to find the remaining "
                                        + (pnItemSizeInDialog - ExclusionItemCount) + " artifacts.")));
                            }
                            else
                            {
                                if (pnItemSizeInDialog == 1)
                                {
                                    ControlExtensions.UIThread(this, new Action(() =>
                                    ChangeToolTip("I found " + pnItemSizeInDialog
                                            + " artifact, but I have already processed " + ExclusionItemCount + " of them. Continue scanning to find the remaining "
                                            + (pnItemSizeInDialog - ExclusionItemCount) + " artifact.")));
                                }
                                else
                                {
                                    ControlExtensions.UIThread(this, new Action(() =>
                                        ChangeToolTip_Jp("Found " + pnItemSizeInDialog
                                                + " artifacts, but I have already processed " + ExclusionItemCount + " of them. Continue scanning to find the remaining "
                                                + (pnItemSizeInDialog - ExclusionItemCount) + " artifacts.")));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            // The same language split for the label. Under "ja", the singular
                            // "_Artifact" resource string is used only for a count of exactly 1.
                            // Other languages always use "_Artifacts".
                            if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != "ja")
                            {
                                ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = pnItemSizeInDialog + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifacts")));
                            }
                            else
                            {
                                if (pnItemSizeInDialog == 1)
                                {
                                    ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = pnItemSizeInDialog + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifact")));
                                }
                                else
                                {
                                    ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = pnItemSizeInDialog + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifacts")));
                                }
                            }
                        }
                    }

                    // The starting size is 20 pixels, or 18 for "ru". The loop below lowers it in
                    // steps of 2 until the measured label text is no wider than the space from the
                    // label's left edge to the panel's right edge. Example: if the text at 20 px
                    // is 130 wide and targetwidth is 110, it tries 18, then 16, and stops at the
                    // first size that fits.
                    float FontSizeInCell = 20;
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null && cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == "ru")
                    {
                        FontSizeInCell = 18;
                    }

                    Font resItemCountFont = new Font("Segoe UI", FontSizeInCell, FontStyle.Bold, GraphicsUnit.Pixel);
                    // The Graphics comes from the label itself, so the measurements use the
                    // label's device context. The text measured is whatever TZQG0d8s4a3.Text holds
                    // when this line runs.
                    Graphics graphics = this.TZQG0d8s4a3.CreateGraphics();
                    SizeF textSize = graphics.MeasureString(this.TZQG0d8s4a3.Text, resItemCountFont);
                    Size size = textSize.ToSize();
                    int targetwidth = this.cpScanResItemCount.Width - this.TZQG0d8s4a3.Left;
                    while (size.Width > targetwidth)
                    {
                        FontSizeInCell = (FontSizeInCell - 2);
                        resItemCountFont = new Font("Segoe UI", FontSizeInCell, FontStyle.Bold, GraphicsUnit.Pixel);
                        textSize = graphics.MeasureString(this.TZQG0d8s4a3.Text, resItemCountFont);
                        size = textSize.ToSize();
                    }

                    // The fitted font is applied to the panel cpScanResItemCount, not directly to
                    // the label.
                    ControlExtensions.UIThread(this, new Action(() => this.cpScanResItemCount.Font = resItemCountFont));

                    // Centres the label inside the panel and lifts it 1 pixel. Example: a panel
                    // 200 wide and a label 120 wide give x = 40. The next line then centres the
                    // panel horizontally in this control at y = 6.
                    ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Location = new System.Drawing.Point((this.cpScanResItemCount.Width - this.TZQG0d8s4a3.Width) / 2, ((this.cpScanResItemCount.Height - this.TZQG0d8s4a3.Height) / 2) - 1)));
                    ControlExtensions.UIThread(this, new Action(() => this.cpScanResItemCount.Location = new System.Drawing.Point((this.Width / 2) - (this.cpScanResItemCount.Width / 2), 6)));
                }
                else
                {
                    // With the total at zero or less, the label shows the count with "_Artifact"
                    // or "_Artifacts". In the non-"ja" branch it prints pnItemSizeInDialog, so a
                    // zero total reads "0" followed by the plural resource string.
                    if (m_TotalItemCount > 0)
                    {
                        if (m_TotalItemCount == 1)
                        {
                            ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = "1 " + CalsaDex.lang.cResourceManager.LoadString("_Artifact")));
                        }
                        else
                        {
                            ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = m_TotalItemCount + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifacts")));
                        }
                    }
                    else
                    {
                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != "ja")
                            {
                                ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = pnItemSizeInDialog + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifacts")));
                            }
                            else
                            {
                                if (m_TotalItemCount == 1)
                                {
                                    ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = m_TotalItemCount + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifact")));
                                }
                                else
                                {
                                    ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = m_TotalItemCount + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifacts")));
                                }
                            }
                        }
                        else
                        {
                            if (m_TotalItemCount == 1)
                            {
                                ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = m_TotalItemCount + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifact")));
                            }
                            else
                            {
                                ControlExtensions.UIThread(this, new Action(() => this.TZQG0d8s4a3.Text = m_TotalItemCount + " " + CalsaDex.lang.cResourceManager.LoadString("_Artifacts")));
                            }
                        }
                    }
                    // Makes sure the count panel is visible and on top of sibling controls once
                    // the final count is shown.
                    ControlExtensions.UIThread(this, new Action(() => this.cpScanResItemCount.Visible = true));
                    ControlExtensions.UIThread(this, new Action(() => this.cpScanResItemCount.BringToFront()));

                    // Resets the scan state: clears YrEGMpYhS8j, marks scanning as finished and
                    // empties the stored scan path. This happens only on the zero-total path.
                    YrEGMpYhS8j = false;
                    cGlobalSettings.oScanSettings.bIsScanning = false;
                    cGlobalSettings.oScanSettings.strScanPath = string.Empty;
                }

                // Requests a repaint of the count panel so the new text, font and position are
                // drawn.
                this.cpScanResItemCount.Invalidate();

                // Runs on every call that reaches this point without throwing, whichever section
                // index was passed.
                Save_LastScanSummary();
            }
            catch (Exception ex)
            {
                // Any exception in the refresh is caught and logged with only its message under
                // this tag, so a failure part-way leaves earlier UI updates in place and skips
                // Save_LastScanSummary.
                logger.WriteLog("SetScanResultBtnPos", ex.Message);
            }
        }

        /// <summary>
        /// Section click handlers. Each passes its own fixed index to SetScanResultBtnPos (SA 0, PE
        /// 1, second section 2, REG 3, IFL 4, DIR 5, RD 6), then calls setClearShredToolTip. Each
        /// logs its exception message under its own tag.
        /// </summary>
        private void ShowSaResults_Click(object sender, EventArgs e)
        {
            try
            {
                // SetScanResultBtnPos must return without throwing for the tooltip refresh on the
                // next line to run.
                SetScanResultBtnPos(0);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("KgisclV2ol8", ex.Message);
            }
        }

        private void ShowPeResults_Click(object sender, EventArgs e)
        {
            try
            {
                SetScanResultBtnPos(1);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("DB6sclei21", ex.Message);
            }
        }

        private void ShowSecondSectionResults_Click(object sender, EventArgs e)
        {
            try
            {
                SetScanResultBtnPos(2);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("wPMsclLBR4", ex.Message);
            }
        }

        private void ShowRegResults_Click(object sender, EventArgs e)
        {
            try
            {
                SetScanResultBtnPos(3);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("FZXsclfHGE", ex.Message);
            }
        }

        private void ShowRdResults_Click(object sender, EventArgs e)
        {
            try
            {
                // The RD button uses index 6, the same index whose block in
                // UpdateScanResultSections covers dataGridView7, 8 and 10.
                SetScanResultBtnPos(6);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("fZLsclgs2f", ex.Message);
            }
        }

        private void ShowIflResults_Click(object sender, EventArgs e)
        {
            try
            {
                SetScanResultBtnPos(4);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("mlXsclvMSf", ex.Message);
            }
        }

        private void ShowDirResults_Click(object sender, EventArgs e)
        {
            try
            {
                SetScanResultBtnPos(5);
                setClearShredToolTip();
            }
            catch (Exception ex)
            {
                logger.WriteLog("VVBsclhMgo", ex.Message);
            }
        }

        #endregion
    }
}
