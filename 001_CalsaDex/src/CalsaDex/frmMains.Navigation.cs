/*
 * Handles the main form's window and navigation behaviour: closing tray nags with their counters
 * and scheduled tasks, restoring the form from the tray, the minimise, close and help buttons, and
 * the navigation bar. Restoring and navigating check shared flags in cGlobal and whether
 * oBgWorker1 or oBgWorker2 is busy, so a running job or clean keeps the current screen. Close
 * hides the form to the tray instead of exiting when no clean is in progress and IsTrialUser
 * returns true. Nag counters and dates are stored through cGlobal.oSQLiteDB, and each counter
 * decides whether a follow-up offer is launched. Each method catches exceptions and logs them
 * rather than passing them on.
 */
using ElreTia;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using CalsaDex.Nags;
using CalsaDex.UserControls;

namespace CalsaDex
{
	public partial class frmMains : Form
    {
        #region Nag - Normal Full price
        /// <summary>
        /// Close the open nag window, update its display count and reschedule it
        /// </summary>
        public void closeNagsFromTray()
        {
            // An exception from any database call is logged and ends the call, so a counter may
            // already be stored while its follow-up steps are skipped.
            try
            {
                if (fullPriceNag != null)
                {
                    fullPriceNag.Close();
                    fullPriceNag.Dispose();
                    fullPriceNag = null;
                    // Only one nag is handled per call: the first non-null of fullPriceNag,
                    // noTracesNag, halfPriceNag, checked in that order, is closed and the rest are
                    // left open.
                    int intNLNagCount = cGlobal.oSQLiteDB.Get_NL_ProtectNowNagCount();
                    // The count is read, incremented and written back, so the first close stores
                    // 1, the second 2, and so on; the checks below use the incremented value.
                    intNLNagCount = intNLNagCount + 1;
                    cGlobal.oSQLiteDB.Set_NL_ProtectNowNagCount(intNLNagCount);
                    // Both scheduled tasks tied to this nag are deleted before deciding whether to
                    // launch another screen.
                    DeleteScheduleNLTask(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(210146271 + -1038393200 ^ -828032981));
                    DeleteScheduleNLTask(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(853225846 ^ 853540830));
                    // On the second close (count becomes 2), today's short date string is saved
                    // for comparison on later closes.
                    if (intNLNagCount == 2)
                    {
                        cGlobal.oSQLiteDB.Set_NL_Date(DateTime.Now.ToShortDateString());
                    }
                    // Trace: a count of 1 or 3 launches the full-screen offer only when the stored
                    // date differs from today's; a count of 2 never launches because it has just
                    // stored today's date; a count of 4 or more never launches. The dates are
                    // compared as strings from ToShortDateString, so the format follows the
                    // current culture.
                    if (intNLNagCount != 2 && intNLNagCount < 4 && cGlobal.oSQLiteDB.Get_NL_Date() != DateTime.Now.ToShortDateString())
                    {
                        LaunchFullScreenFirst(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604803088));
                    }
                }
                else
                {
                    if (noTracesNag != null)
                    {
                        noTracesNag.Close();
                        noTracesNag.Dispose();
                        noTracesNag = null;
                        // This nag has no counter; closing it only deletes its one scheduled task.
                        this.DeleteScheduleNLTask(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712563738));
                    }
                    else
                    {
                        if (halfPriceNag != null)
                        {
                            halfPriceNag.Close();
                            halfPriceNag.Dispose();
                            halfPriceNag = null;
                            // Same counting scheme as the full-price branch, but it uses the 50Per
                            // counter and date, and its follow-up is Launch100PerOfferResult.
                            int intNLNagCount2 = cGlobal.oSQLiteDB.Get_NL_50PerNagCount();
                            intNLNagCount2 = intNLNagCount2 + 1;
                            cGlobal.oSQLiteDB.Set_NL_50PerNagCount(intNLNagCount2);
                            DeleteScheduleNLTask(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561493347));
                            DeleteScheduleNLTask(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1956843996));
                            if (intNLNagCount2 == 2)
                            {
                                cGlobal.oSQLiteDB.Set_50PerNL_Date(DateTime.Now.ToShortDateString());
                            }
                            // For example, a count of 3 with a stored date from an earlier day
                            // launches the offer, while a count of 2 or 4 does not.
                            if (intNLNagCount2 != 2 && intNLNagCount2 < 4 && cGlobal.oSQLiteDB.Get_50PerNL_Date() != DateTime.Now.ToShortDateString())
                            {
                                Launch100PerOfferResult(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 729966012));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1612843881 - -396432345 ^ 2009584018), ex.Message);
            }
        }


        /// <summary>
        /// Show and restore the main form
        /// </summary>
        private void DoToggleIsVisible()
		{
			// closeDialog is called on each popup field that is not null; the fields themselves
			// are not cleared here.
			try
			{
				if (this.oResultPopup != null)
				{
					this.oResultPopup.closeDialog();
				}
				if (this.oResultPopupExpired != null)
				{
					this.oResultPopupExpired.closeDialog();
				}
				if (this.startUpCountNag != null)
				{
					this.startUpCountNag.closeDialog();
				}
				if (this.startUpOfferNag != null)
				{
					this.startUpOfferNag.closeDialog();
				}
				base.ShowInTaskbar = true;
				base.Opacity = 1.0;
				if (base.WindowState == FormWindowState.Minimized)
				{
					base.WindowState = FormWindowState.Normal;
				}
				if (!this.Visible)
				{
					this.Visible = true;
				}
				// Setting TopMost to true and then back to its saved value brings the window to
				// the front once without leaving it always on top.
				bool topMost = base.TopMost;
				base.TopMost = true;
				base.TopMost = topMost;
                // Both tray flags are reset so that other code sees the form as visible again.
                cGlobal.bHiddenToTray = false;
                cGlobal.I2tGQlpLBbJ = false;
                // Screen changes are skipped while oBgWorker1 runs, a schedule has started or a
                // clean is in progress, so an active operation keeps its current screen.
                if (!this.oBgWorker1.IsBusy && !cGlobal.bScheduleStarted && !cGlobal.bCleanInProgress)
				{
					// When items were counted and zDPGQRZSNGn is set, screen (6, 6, 3) is shown
					// once and the flag is cleared, so the next restore uses the step-based choice
					// below.
					if (this.m_TotalItemCount > 0 && cGlobal.zDPGQRZSNGn)
					{
						this.ShowScreen(6, 6, 3);
						cGlobal.zDPGQRZSNGn = false;
					}
					else if (oCurrentStep == frmMains.enumSetps.enumSWelcome || oCurrentStep == frmMains.enumSetps.enumSScanArea)
					{
						// On the welcome or scan-area step, the existing home UI is brought
						// forward instead of calling ShowScreen.
						if (this.oHomeUI != null)
						{
							this.oHomeUI.lblScanIdentities.SendToBack();
							this.oHomeUI.BringToFront();
						}
					}
					else if (oCurrentStep != frmMains.enumSetps.enumSFinish)
					{
						// Any other step except finish returns to screen (1, 1, 0); on the finish
						// step the screen is left as it is.
						this.ShowScreen(1, 1, 0);
					}
				}
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575345889), ex.Message);
			}
		}


        /// <summary>
        /// Show and restore the main form in case of expired
        /// </summary>
        private void DoToggleIsVisibleExpire()
		{
			// Unlike DoToggleIsVisible, only the two result popups are closed here; the start-up
			// nags stay open.
			try
			{
				if (this.oResultPopup != null)
				{
					this.oResultPopup.closeDialog();
				}
				if (this.oResultPopupExpired != null)
				{
					this.oResultPopupExpired.closeDialog();
				}
				base.ShowInTaskbar = true;
				base.Opacity = 1.0;
				if (base.WindowState == FormWindowState.Minimized)
				{
					base.WindowState = FormWindowState.Normal;
				}
				if (!this.Visible)
				{
					this.Visible = true;
				}
				bool topMost = base.TopMost;
				base.TopMost = true;
				base.TopMost = topMost;
                cGlobal.bHiddenToTray = false;
                cGlobal.I2tGQlpLBbJ = false;
                if (!this.oBgWorker1.IsBusy && !cGlobal.bScheduleStarted && !cGlobal.bCleanInProgress)
				{
					// Both branches show screen (1, 1, 0); the first also clears zDPGQRZSNGn, so
					// this path never shows screen 6.
					if (this.m_TotalItemCount > 0 && cGlobal.zDPGQRZSNGn)
					{
						this.ShowScreen(1, 1, 0);
						cGlobal.zDPGQRZSNGn = false;
					}
					else
					{
						this.ShowScreen(1, 1, 0);
					}
				}
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627404007), ex.Message);
			}
		}


        /// <summary>
        /// Minimize the main form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMinimize_Click(object sender, EventArgs e)
		{
            try
			{
				base.WindowState = FormWindowState.Minimized;
                // Clearing bCleanInProgress means a later btnClose_Click checks IsTrialUser again,
                // and DoToggleIsVisible no longer counts a clean as running.
                cGlobal.bCleanInProgress = false;
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712563492), ex.Message);
			}
		}


        /// <summary>
        /// Close button action: hides the form for trial users, otherwise closes it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
                // The live support nag is hidden whichever branch follows.
                this.HideLiveSupportNag();
                if (!cGlobal.bCleanInProgress)
				{
					// While a clean is in progress the trial check is skipped, and the processing
					// or close path below runs instead.
					bool trialUser = this.IsTrialUser();
					if (trialUser)
					{
                        // bHiddenToTray is set before hiding, and DoToggleIsVisible clears it
                        // again on restore; the return keeps trial users from reaching base.Close.
                        cGlobal.bHiddenToTray = true;
						this.MinimizeToSystemTray();
						this.Hide();
						return;
					}
				}
				// While isProcessing is set, a message is shown and the form stays open. Otherwise
				// isClosing is set first so the closing logic can tell that this exit was
				// requested.
				if (this.isProcessing)
				{
					cMessageBox.Show(this.statusMessage, cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				}
				else
				{
					this.isClosing = true;
					base.Close();
				}
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121527758), ex.Message);
			}
		}


        /// <summary>
        /// The result starts as true, so a missing database, a missing table or field, an empty
        /// result or any exception all count as trial. Otherwise the first column of the first row
        /// decides: 1 means trial and any other number means not trial. A DBNull value there makes
        /// Convert.ToInt32 throw, and the catch leaves the result true.
        /// </summary>
        private bool IsTrialUser()
		{
            bool result = true;
            try
            {
                cData oData = new ElreTia.cData();
                string strQry = string.Empty;
                if (oData.IsDatabaseExists())
                {
                    // With short-circuit evaluation, the table and field checks run only after
                    // OpenDatabase succeeds, and the query runs only if all three checks pass.
                    if (oData.OpenDatabase() && oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1798506936 + 1416528240 ^ -381986022)) && oData.IsFieldExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623816495), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166781328)))
                    {
                        strQry = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772617732);
                        oData.oSQLitecommand.CommandText = strQry;
                        // The adapter is disposed as soon as Fill completes; the table is disposed
                        // after its first value has been read.
                        SQLiteDataAdapter oDataAdaptor = new SQLiteDataAdapter(oData.oSQLitecommand);
                        DataTable oDTab = new DataTable();
                        oDataAdaptor.Fill(oDTab);
                        oDataAdaptor.Dispose();
                        oDataAdaptor = null;
                        if (oDTab != null)
                        {
                            if (oDTab.Rows.Count > 0)
                            {
                                result = Convert.ToInt32(oDTab.Rows[0].ItemArray[0]) == 1;
                            }
                            oDTab.Dispose();
                            oDTab = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416879876) + ex.Message);
            }
            return result;
        }

		private void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// One frmHelp instance is reused while it is alive; a new one is created when none
				// exists or the previous one has been disposed.
				bool flag = this.helpForm != null && !this.helpForm.IsDisposed;
				if (!flag)
				{
					this.helpForm = new frmHelp();
				}
				Point location = this.Location;
				int x = location.X;
				location = this.Location;
				int y = location.Y;
				// The help window is placed 640 px to the right of and 30 px below the main form's
				// top-left corner; a main form at (100, 50) puts it at (740, 80).
				this.helpForm.Location = new Point(x + 580 + 60, y + 30);
				Application.DoEvents();
				this.helpForm.Show();
			}
			catch (Exception ex)
			{
				cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291722755) + ex.Message);
			}
		}


		internal void NavigationItemChanged(object sender, EventArgs e)
		{

			try
			{
				// Navigation is ignored while the oBgWorker2 worker is busy.
				bool flag = this.oBgWorker2.IsBusy;
				if (!flag)
				{
                    this.cScanner.NormalForeColor = System.Drawing.Color.White;
                    this.cSecureValut.NormalForeColor = System.Drawing.Color.White;
                    this.cSetting.NormalForeColor = System.Drawing.Color.White;
                    // With a null sender, cNBWelcome's colour follows its Checked state; with any
                    // other sender it is reset to white.
                    flag = (sender == null);
					if (flag)
					{
						flag = this.cNBWelcome.Checked;
						if (flag)
						{
							this.cNBWelcome.NormalForeColor = System.Drawing.Color.Black;
						}
						else
						{
							this.cNBWelcome.NormalForeColor = System.Drawing.Color.White;
						}
					}
					else
					{
						this.cNBWelcome.NormalForeColor = System.Drawing.Color.White;
					}
					flag = this.isProcessing;
					// When isProcessing is false, every navigation click opens registration and
					// marks cRegister as the active item.
					if (!flag)
					{
						DialogResult dialogResult = DialogResult.None;
						// cRegister is checked and drawn black while the other items turn white,
						// and then registration is shown through ShowExternalForm.
						this.cRegister.Checked = true;
						this.cNBWelcome.NormalForeColor = System.Drawing.Color.White;
						this.cScanner.NormalForeColor = System.Drawing.Color.White;
						this.cSecureValut.NormalForeColor = System.Drawing.Color.White;
						this.cSetting.NormalForeColor = System.Drawing.Color.White;
						this.cRegister.NormalForeColor = System.Drawing.Color.Black;
						frmRegistration frmRegistration = new frmRegistration();
						this.ShowExternalForm(frmRegistration, true);
						dialogResult = frmRegistration.DialogResult;
						// Only an Abort result restores the checked item from oCurrentScreen, with
						// unknown screens falling back to home; any other result leaves cRegister
						// checked.
						flag = (dialogResult == System.Windows.Forms.DialogResult.Abort);
						if (flag)
						{
							this.cNBWelcome.NormalForeColor = System.Drawing.Color.White;
							this.cRegister.NormalForeColor = System.Drawing.Color.Black;
							// Invalidate makes each item repaint with its new colour.
							this.cScanner.Invalidate();
							this.cSecureValut.Invalidate();
							this.cSetting.Invalidate();
							this.cNBWelcome.Invalidate();
							this.cRegister.Invalidate();
							switch (this.oCurrentScreen)
							{
								case frmMains.eScreenName.idTabButtonHome:
									this.cNBWelcome.Checked = true;
									break;
								case frmMains.eScreenName.idTabButtonSecureVault:
									this.cSecureValut.Checked = true;
									break;
								case frmMains.eScreenName.idTabButtonSettings:
									this.cSetting.Checked = true;
									break;
								case frmMains.eScreenName.idTabButtonScanner:
									this.cScanner.Checked = true;
									break;
								case frmMains.eScreenName.idTabUtilitiesKit:
									this.cUtilityKit.Checked = true;
									break;
								default:
									this.cNBWelcome.Checked = true;
									break;
                            }

						}
					}
				}
			}
			catch (Exception ex)
			{
				cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -221027603) + ex.Message);
			}
        }

		/// <summary>
		///  Show External Forms in center of the main form
		/// </summary>
		/// <param name="frmObject"></param>
		/// <param name="ShowAsDialog"></param>
		public void ShowExternalForm(Form frmObject, bool ShowAsDialog)
		{
			try
			{
				// Raising TopMost around Show brings the main form forward before the hosted form
				// opens, then turns always-on-top off again.
				this.TopMost = true;
				base.Show();
				this.TopMost = false;
				Form form = frmObject;
				form.ShowInTaskbar = false;
				// CenterParent, together with hiding the taskbar entry, shows the passed form
				// centred over its owner.
				form.StartPosition = FormStartPosition.CenterParent;
				frmShowTransDialog frmShowTransDialog = new frmShowTransDialog();
				frmShowTransDialog.Owner = this;
				bool flag = !this.Visible;
				if (flag)
				{
					this.Visible = true;
				}
				// The host dialog is owned by this form and is given the passed form by reference
				// to show.
				frmShowTransDialog.Show(this, ref form, true);
				flag = !this.IsDisposed;
				if (flag)
				{
					base.Activate();
				}
				// The passed form is closed here once Show returns; callers such as
				// NavigationItemChanged read its DialogResult after this method ends.
				form.Close();
				// The host is hidden and disposed only if it was not already disposed during Show.
				flag = !frmShowTransDialog.IsDisposed;
				if (flag)
				{
					frmShowTransDialog.Hide();
					frmShowTransDialog.Dispose();
				}
				frmShowTransDialog = null;
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1063919934), ex.Message);
			}
		}


		internal void HomeNavigationItemChanged(object sender, EventArgs e)
		{
			MethodInvoker method = null;
			try
			{
				// When called from another thread, the method invokes itself on the UI thread
				// through Invoke and returns after that call completes.
				bool invokeRequired = base.InvokeRequired;
				if (invokeRequired)
				{
					bool flag = method == null;
					if (flag)
					{
						method = delegate
						{
							this.HomeNavigationItemChanged(sender, e);
						};
					}
					this.Invoke(method);
				}
				else
				{
					// As in NavigationItemChanged, nothing changes while oBgWorker2 is busy.
					bool flag = this.oBgWorker2.IsBusy;
					if (!flag)
					{
						// Resets the home screen to its first tab and sub-tab, hides the result,
						// scanning, summary and search items and the footer, and leaves the intro
						// labels and link visible.
						this.cNBWelcome.Checked = true;
						this.ShowScreen(1, 1, 0);
						this.oHomeUI.cTabControl.SelectedIndex = 0;
						this.oHomeUI.ScanChildTab.SelectedIndex = 0;
						this.oHomeUI.cplFooterMain.Visible = false;
						this.oHomeUI.cNBResult.Enabled = false;
						this.oHomeUI.cNBResult.Visible = false;
						this.oHomeUI.cNBScanning.Enabled = false;
						this.oHomeUI.cNBScanning.Visible = false;
						this.oHomeUI.cNBSummary.Enabled = false;
						this.oHomeUI.cNBSummary.Visible = false;
						this.oHomeUI.cNBWhatToSearch.Visible = false;
						this.oHomeUI.cNBWhatToSearch.Enabled = false;
						this.oHomeUI.linkReadMore.Visible = true;
						this.oHomeUI.lblScanIdentities.Visible = true;
						this.oHomeUI.lblScanIdentitiesText.Visible = true;
						this.oHomeUI.clblIdentityTracesHeading.Visible = false;
						this.oHomeUI.pbOkalert.Visible = false;
						// Setting oCurrentStep to welcome makes DoToggleIsVisible bring oHomeUI to
						// the front on its next restore instead of switching screens.
						frmMains.oCurrentStep = frmMains.enumSetps.enumSWelcome;
					}
				}
			}
			catch (Exception ex)
			{
				cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 977038058) + ex.Message);
			}
		}

		#endregion Common Methods
    }
}
