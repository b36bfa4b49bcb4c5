using ElreTia;
using System;
using System.Data;
using System.Windows.Forms;
using cMGCcLTn6CnneXGbCHKn;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		private void InitOperaGridColumns()
		{
			try
			{
				if (this.dataGridView8.InvokeRequired)
				{
					// Re-enters this method on the grid's UI thread. Invoke blocks the caller
					// until the setup has finished there.
					this.dataGridView8.Invoke(new MethodInvoker(this.InitOperaGridColumns));
				}
				else
				{
					if (this.gridHeader13 == null)
					{
						// The shared header cell is created once and reused on every call. The
						// identity check below relies on it being the same instance.
						this.gridHeader13 = new cDataGridViewCheckBoxHeaderCell();
						this.gridHeader13.SetAllSelected(false);
					}
					bool flag = false;
					// The header cell object marks the grid as already set up, so a second call
					// skips the column inserts and only reapplies widths, sort mode and language
					// sizing.
					if (this.dataGridView8.ColumnCount > 0 && this.dataGridView8.Columns[0].HeaderCell == this.gridHeader13)
					{
						flag = true;
					}
					if (!flag)
					{
						// Columns go in at fixed indexes 0 to 9 ahead of any existing columns.
						// Later code addresses them by these indexes, so the insert order must not
						// change.
						this.dataGridView8.Columns.Insert(0, new DataGridViewCheckBoxColumn());
						this.dataGridView8.Columns[0].HeaderCell = this.gridHeader13;
						this.dataGridView8.Columns[0].Width = 25;
						this.dataGridView8.Columns[0].Resizable = DataGridViewTriState.False;
						this.dataGridView8.Columns.Insert(1, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[1].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-714187461 ^ -714450889));
						this.dataGridView8.Columns[1].DefaultCellStyle.NullValue = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312635005);
						this.dataGridView8.Columns[1].Width = 40;
						this.dataGridView8.Columns.Insert(2, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[2].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060557560);
						this.dataGridView8.Columns[2].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604817308));
						this.dataGridView8.Columns[2].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314837054);
						this.dataGridView8.Columns[2].Visible = true;
						this.dataGridView8.Columns[2].Width = 100;
						this.dataGridView8.Columns.Insert(3, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[3].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119740354);
						this.dataGridView8.Columns[3].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291499941));
						this.dataGridView8.Columns[3].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422025254);
						this.dataGridView8.Columns[3].Visible = false;
						this.dataGridView8.Columns[3].Width = 100;
						this.dataGridView8.Columns.Insert(4, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[4].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -827985433);
						this.dataGridView8.Columns[4].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1590123362));
						this.dataGridView8.Columns[4].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579291484);
						this.dataGridView8.Columns.Insert(5, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[5].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1986875927 ^ -1986615247);
						this.dataGridView8.Columns[5].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 489142553));
						this.dataGridView8.Columns[5].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977959518);
						this.dataGridView8.Columns.Insert(6, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[6].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971186478);
						this.dataGridView8.Columns[6].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265761015));
						this.dataGridView8.Columns[6].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786482627);
						this.dataGridView8.Columns[6].Visible = false;
						this.dataGridView8.Columns.Insert(7, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[7].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128645428);
						this.dataGridView8.Columns[7].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75861565));
						this.dataGridView8.Columns[7].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915128806);
						this.dataGridView8.Columns[7].Visible = false;
						this.dataGridView8.Columns.Insert(8, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[8].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917898638));
						this.dataGridView8.Columns[8].Width = 80;
						this.dataGridView8.Columns[8].Resizable = DataGridViewTriState.False;
						this.dataGridView8.Columns.Insert(9, new DataGridViewTextBoxColumn());
						this.dataGridView8.Columns[9].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220727735);
						this.dataGridView8.Columns[9].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964328775);
						this.dataGridView8.Columns[9].Visible = false;
					}
					// Runs on every call, not only after the inserts. It assumes indexes 2 to 5
					// exist whenever the grid has any column.
					if (this.dataGridView8.Columns.Count > 0)
					{
						this.dataGridView8.Columns[5].Width = 175;
						this.dataGridView8.Columns[4].Width = 160;
						this.dataGridView8.Columns[2].Width = (this.dataGridView8.Columns[3].Width = 147);
					}
					foreach (object obj in this.dataGridView8.Columns)
					{
						((DataGridViewColumn)obj).SortMode = DataGridViewColumnSortMode.NotSortable;
					}
					// Any language other than the compared one gets wider columns and both
					// scrollbars. This overrides the widths set just above.
					if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
					{
						string text = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
						if (text != rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589868508))
						{
							this.dataGridView8.Columns[5].Width = 180;
							this.dataGridView8.Columns[2].Width = (this.dataGridView8.Columns[3].Width = 190);
							this.dataGridView8.Columns[4].Width = 250;
							this.dataGridView8.ScrollBars = ScrollBars.Both;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Failures during setup are logged with only the message. The grid may be left
				// partly configured.
				this.logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24421093), ex.Message);
			}
		}

		private void ScanOpera()
		{
			try
			{
				this.m_Opera = new cOpera();
				// Handlers are attached before Scan, so progress and results arriving during the
				// scan reach this control.
				this.m_Opera.AddProgressHandler(new cOpera.delProgress(this.OnOperaScanProgress));
				this.m_Opera.AddItemFoundHandler(new cOpera.delItemFound(this.OnOperaOtherResultAdded));
				this.m_Opera.SetCardFoundHandler(new cOpera.delCardFound(this.OnOperaResultAdded));
				this.m_Opera.What2Search = cGlobal.oWhat2Search;
				// Runs the scan only when the flag is off, Opera or Everything is selected, and
				// the scanner's own check passes. Dispose runs in every one of these cases.
				if (!this.m_StopScan && (cGlobal.oWhat2Search.ScanOptions.Opera || cGlobal.oWhat2Search.ScanOptions.Everything) && this.m_Opera.IsInstalled())
				{
					this.m_Opera.Scan();
				}
				this.m_Opera.Dispose();
				this.m_Opera = null;
				// Lets queued UI messages, including results marshalled by Invoke, be processed
				// before returning.
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223973144), ex.Message);
			}
		}

		private void OnOperaResultAdded(int count, object[] values)
		{
			if (base.InvokeRequired)
			{
				// A scanner thread re-posts the call to the UI thread with the same arguments, and
				// Invoke waits until the row is added.
				ucScanner.ItemsFoundCallback instance = new ucScanner.ItemsFoundCallback(this.OnOperaResultAdded);
				object[] args = new object[]
				{
					count,
					values
				};
				base.Invoke(instance, args);
			}
			else
			{
				try
				{
					if (this.tabResults.SelectedIndex != 6)
					{
						this.tabResults.SelectedIndex = 6;
					}
					// The cast requires the grid to be bound to a DataTable. A null or other
					// source throws, and the outer catch logs it. The values must match that
					// table's column order.
					DataTable dataTable = (DataTable)this.dataGridView8.DataSource;
					dataTable.Rows.Add(values);
					// The heading shows the row count of the other grid plus count.
					this.btnOperaResult.SubHeading = string.Format(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976919400)), this.dataGridView7.RowCount + count);
					this.resultTabButton2.Text = string.Format(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957035344)), this.dataGridView8.RowCount);
					this.ItemFoundProgressSub(count);
					try
					{
						// The heading is formatted text, so parsing it as a number can fail. The
						// inner catch swallows that failure and leaves the other updates in place.
						// Only a value of exactly 1 triggers the call.
						if (Convert.ToInt32(this.btnOperaResult.SubHeading) == 1)
						{
							this.ShowHideImage(this.TYtG0ujY25s, false);
						}
					}
					catch
					{
					}
				}
				catch (Exception ex)
				{
					this.logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103357713), ex.Message);
				}
			}
		}

		private void OnOperaOtherResultAdded(int count, object[] values)
		{
			if (base.InvokeRequired)
			{
				ucScanner.ItemsFoundCallback instance = new ucScanner.ItemsFoundCallback(this.OnOperaOtherResultAdded);
				object[] args = new object[]
				{
					count,
					values
				};
				base.Invoke(instance, args);
			}
			else
			{
				try
				{
					if (this.tabResults.SelectedIndex != 6)
					{
						this.tabResults.SelectedIndex = 6;
					}
					DataTable dataTable = (DataTable)this.dataGridView7.DataSource;
					// Unlike the handler above, an unbound grid is tolerated here. The row is
					// skipped but the counters still update.
					if (dataTable != null)
					{
						dataTable.Rows.Add(values);
					}
					// Here the heading shows count alone, not added to a row count.
					this.btnOperaResult.SubHeading = string.Format(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253442005)), count);
					this.resultTabButton4.Text = string.Format(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616309635)), this.dataGridView9.RowCount);
					this.ItemFoundProgressSub(count);
					try
					{
						if (Convert.ToInt32(this.btnOperaResult.SubHeading) == 1)
						{
							this.ShowHideImage(this.TYtG0ujY25s, false);
						}
					}
					catch
					{
					}
				}
				catch (Exception ex)
				{
					this.logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416828922), ex.Message);
				}
			}
		}

		private void OnOperaScanProgress(cProgressEventArg progress)
		{
			try
			{
				this.utility.SetControlPropertyValue(this.lblCurrentFile, rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957385769), string.Empty);
				// Both values are cast to int, so any fractional part is dropped.
				this.utility.SetControlPropertyValue(this.pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017613274), (int)progress.MaxLimit);
				this.utility.SetControlPropertyValue(this.pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616454505), (int)progress.Progress);
				// Pumps messages so the progress display repaints while the scan holds this
				// thread.
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				this.logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710603959), ex.Message);
			}
		}
	}
}
