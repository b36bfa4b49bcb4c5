/*
 * Handles progress and found-item callbacks for custom, registry and Outlook scans inside the
 * ucScanner control, and builds the column layout of the Outlook results grid. ScanOutlook creates
 * a cOutlook, attaches OnOutlookScanProgress and OnOutlookItemFound to its events, runs the scan
 * only when requested and Outlook is installed, then logs off and disposes it. The item-found
 * handlers move to the UI thread with Invoke, switch the results tab, append the row to the grid's
 * bound DataTable and refresh a counter sub-heading. Both progress handlers share
 * m_ProgressCounter to refresh the current-item label only every Nth call, while the progress bar
 * is refreshed on every call.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

using ElreTia;
using CalsaDex.lang;
using cMGCcLTn6CnneXGbCHKn;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : System.Windows.Forms.UserControl
	{
		#region EventHandlers
		/// <summary>
		/// Counts every progress event in m_ProgressCounter, which OnOutlookScanProgress also
		/// increments. Exceptions are logged and never rethrown, so a failing update cannot stop
		/// the scan that raised the event.
		/// </summary>
		private void OnCustomScanProgress(object sender, cProgressEventArg e)
		{
			try
			{
				m_ProgressCounter++;
				// The label is refreshed only when the shared counter is a multiple of 108, for
				// example on calls 108 and 216, which limits label updates on large scans. The
				// progress bar below is refreshed on every call.
				if((m_ProgressCounter % 108) == 0) utility.SetControlPropertyValue(lblCurrentFile, rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052000161), e.CustomStatus);
				// The bar first receives e.MaxLimit and then e.Progress. Both are cast to int, so
				// values beyond the int range do not survive the cast.
				utility.SetControlPropertyValue(pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637013059), (int)e.MaxLimit);
				utility.SetControlPropertyValue(pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417104290), (int)e.Progress);
				// Pumps pending window messages so the updates paint while the scan runs on this
				// thread. Other handlers can run before this one returns.
				Application.DoEvents();
			} catch (Exception ex)
			{
				logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985890774), ex.Message);
			}
		}
		
		/// <summary>
		/// When called off the UI thread, it re-invokes itself on the control's thread with the
		/// same count and row. Invoke blocks the caller until that call finishes.
		/// </summary>
		private void OnRegistryItemFound(int count, object[] row)
		{
			if (InvokeRequired) { Invoke(new ItemsFoundCallback(OnRegistryItemFound), count, row); }
			else
			{
				try
				{
					// Brings the registry results page, tab index 5, to the front as soon as items
					// arrive.
					if( this.tabResults.SelectedIndex != 5) { this.tabResults.SelectedIndex = 5; }

					DataTable lsRegBind = (DataTable) dataGridView6.DataSource;
					// The row's values map to the DataTable's columns by position. With no bound
					// table the row is skipped, but the sub-heading and counters below are still
					// updated.
					if( lsRegBind != null) { lsRegBind.Rows.Add(row); }

					// The sub-heading is a localized format string with the running count inserted
					// as argument {0}.
					this.btnRegistryResult.SubHeading = string.Format(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(1421543285 ^ 1421420249)), count);
					ItemFoundProgressSub(count);

					// Convert.ToInt32 throws unless the whole formatted sub-heading is an integer,
					// and the empty catch swallows that. The image is hidden only when the text
					// parses to exactly 1.
					try { if( Convert.ToInt32(btnRegistryResult.SubHeading) == 1) { ShowHideImage(LJ8GhfLRYIA, false); } } catch { }
				} catch (Exception ex)
				{
					logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223970666), ex.Message);
				}
			}
		}
		#endregion

		#region SystemFunctions
		/// <summary>
		/// Any exception, including one from the visibility step, is logged and swallowed.
		/// </summary>
		private void SetupOutlookGridColumns()
		{
			try
			{
				// A call from another thread re-runs the whole method on the grid's thread through
				// Invoke.
				if(this.dataGridView4.InvokeRequired) 
				{
					this.dataGridView4.Invoke(new MethodInvoker(SetupOutlookGridColumns));
				}
				else 
				{                    
					bool checkBoxColumnExists = false;

					// The checkbox header cell is created once and kept in gridHeader5. Later
					// calls reuse the same instance, and that is what the check below compares
					// against.
					if(gridHeader5 == null)
					{
						gridHeader5 = new cDataGridViewCheckBoxHeaderCell();
						gridHeader5.SetAllSelected(false);
					}

					if(this.dataGridView4.ColumnCount > 0) 
					{
						// The comparison is by reference. Only this exact header instance on
						// column 0 marks the columns as already built, so repeated calls do not
						// insert a second set.
						if( dataGridView4.Columns[0].HeaderCell == gridHeader5) 
						{
							checkBoxColumnExists = true;
						}
					}

					// Columns are inserted at fixed positions 0 to 17. Any columns already in the
					// grid move to the right, and the index-based visibility settings below assume
					// this layout.
					if(!checkBoxColumnExists) 
					{
						// Column 0 is the unbound checkbox column, fixed at a width of 25 pixels.
						this.dataGridView4.Columns.Insert(0, new DataGridViewCheckBoxColumn ());
						this.dataGridView4.Columns[0].HeaderCell = gridHeader5;
						this.dataGridView4.Columns[0].Width = 25;
						this.dataGridView4.Columns[0].Resizable = DataGridViewTriState.False;
					
						this.dataGridView4.Columns.Insert(1, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[1].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 522085081);
						this.dataGridView4.Columns[1].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540196736));
						this.dataGridView4.Columns[1].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813923103);
						this.dataGridView4.Columns[1].Width = 40;
					
						this.dataGridView4.Columns.Insert(2, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[2].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90170639);
						this.dataGridView4.Columns[2].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860521452));
						this.dataGridView4.Columns[2].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964328723);
						// Column 2 is shown explicitly, while column 3 below is created hidden.
						this.dataGridView4.Columns[2].Visible = true;
						
						this.dataGridView4.Columns.Insert(3, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[3].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314835190);
						this.dataGridView4.Columns[3].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575295191));
						this.dataGridView4.Columns[3].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625864485);
						this.dataGridView4.Columns[3].Visible = false;
						
						this.dataGridView4.Columns.Insert(4, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[4].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1734095560 ^ -1734090112);
						this.dataGridView4.Columns[4].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813649153));
						this.dataGridView4.Columns[4].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276221716);
					
						this.dataGridView4.Columns.Insert(5, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[5].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223688544);
						this.dataGridView4.Columns[5].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1434762828 ^ -1434771286));
						this.dataGridView4.Columns[5].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521620266);
					
						this.dataGridView4.Columns.Insert(6, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[6].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1986875927 ^ -1986846229);
						// Unlike most headers here, the headers of columns 6 and 16 are set
						// directly rather than loaded from the resource manager.
						this.dataGridView4.Columns[6].HeaderText = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977965820);
						this.dataGridView4.Columns[6].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129370360);
					
						this.dataGridView4.Columns.Insert(7, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[7].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986132798);
						this.dataGridView4.Columns[7].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163926538));
						this.dataGridView4.Columns[7].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1421543285 ^ 1421564097);
					
						this.dataGridView4.Columns.Insert(8, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[8].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575047135);
						this.dataGridView4.Columns[8].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278033274));
						this.dataGridView4.Columns[8].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672571076);
					
						this.dataGridView4.Columns.Insert(9, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[9].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897706837);
						this.dataGridView4.Columns[9].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24167639));
						this.dataGridView4.Columns[9].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166770784);
					
						// Column 10 gets no Name or DataPropertyName, so it is not bound to a
						// table column. Its header text depends on the current language setting.
						this.dataGridView4.Columns.Insert(10, new DataGridViewTextBoxColumn());
						if(cGlobalSettings.oScanSettings.CurrentLangSettings != null)
						{
							// The abbreviation is lowercased before comparison, so the match does
							// not depend on letter case.
							string lsLang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
							if(lsLang == rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277901032))
							{
								this.dataGridView4.Columns[10].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2051771547));
							}
							else
							{
								this.dataGridView4.Columns[10].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129531754));
							}
						}
						else
						{
							// A third header resource is used when no language settings are
							// loaded.
							this.dataGridView4.Columns[10].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129533122));
						}
							
						// Column 10 is fixed at a width of 80 pixels and cannot be resized.
						this.dataGridView4.Columns[10].Width = 80;
						this.dataGridView4.Columns[10].Resizable = DataGridViewTriState.False;
					
						this.dataGridView4.Columns.Insert(11, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[11].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118877652);
						this.dataGridView4.Columns[11].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1204842984 ^ -1204818272));
						this.dataGridView4.Columns[11].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121752866);
					
						this.dataGridView4.Columns.Insert(12, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[12].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119786702);
						this.dataGridView4.Columns[12].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579255318));
						this.dataGridView4.Columns[12].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103376630 ^ 2103354636);
					
						this.dataGridView4.Columns.Insert(13, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[13].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148689488);
						this.dataGridView4.Columns[13].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394756774));
						this.dataGridView4.Columns[13].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223704300);
					
						this.dataGridView4.Columns.Insert(14, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[14].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75622591);
						this.dataGridView4.Columns[14].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126830125));
						this.dataGridView4.Columns[14].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156925416);
					
						this.dataGridView4.Columns.Insert(15, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[15].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405693488);
						this.dataGridView4.Columns[15].HeaderText = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1734095560 ^ -1733835008));
						this.dataGridView4.Columns[15].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827294334);
					
						this.dataGridView4.Columns.Insert(16, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[16].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772663446);
						this.dataGridView4.Columns[16].HeaderText = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253061047);
						this.dataGridView4.Columns[16].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925774355);
					
						// Column 17 is bound but hidden and has no header text.
						this.dataGridView4.Columns.Insert(17, new DataGridViewTextBoxColumn());
						this.dataGridView4.Columns[17].Name = rp2ypFTnXnVci03d146l.i1RTn12l1QK(853225846 ^ 853483654);
						this.dataGridView4.Columns[17].DataPropertyName = rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103376630 ^ 2103353774);
						this.dataGridView4.Columns[17].Visible = false;
					}
					
					// This block runs on every call, even when the columns already existed. It
					// indexes up to column 16, so a grid with fewer columns throws here, and the
					// outer catch logs the error.
					if(dataGridView4.Columns.Count > 0) 
					{
						this.dataGridView4.Columns[6].Visible = false;
						this.dataGridView4.Columns[7].Visible = false;
						this.dataGridView4.Columns[14].Visible = false;
						this.dataGridView4.Columns[16].Visible = false;
						
						this.dataGridView4.Columns[4].Visible = false;
						// Only when this flag is true are columns 5 and 13 hidden as well.
						// Otherwise they keep their current visibility.
						if (cGlobal.kQDGQwiaZQO)
						{
							this.dataGridView4.Columns[5].Visible = false;
							this.dataGridView4.Columns[13].Visible = false;
						}
					}

					// Sorting is turned off for every column, including any that existed before,
					// so rows keep the order in which they were added.
					foreach (DataGridViewColumn itm in this.dataGridView4.Columns) { itm.SortMode = DataGridViewColumnSortMode.NotSortable; }
				}
			} catch (Exception ex) 
			{
				logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916285512), ex.Message); 
			}	
		}
		
		/// <summary>
		/// Builds a new cOutlook for each call and stores it in the outlook field. The What2Search
		/// settings must be assigned before Scan runs.
		/// </summary>
		private void ScanOutlook()
		{
			try	
			{
				outlook = new cOutlook();
				outlook.What2Search = cGlobal.oWhat2Search;
				outlook.ScanProgress += new cOutlook.delScanProgress(OnOutlookScanProgress);
				outlook.ItemFoundProgress += new cOutlook.delItemFoundProgress(OnOutlookItemFound);
				
				// The scan runs when a forced scan is requested, or when the Outlook or Everything
				// option is on, and then only if Outlook is reported as installed.
				if((IsAllFroceScan == true) || (cGlobal.oWhat2Search.ScanOptions.Outlook == true) || (cGlobal.oWhat2Search.ScanOptions.Everything == true))
 				{
 					if(cOutlook.IsOutlookInstalled()) {
 						// The exclusion table from the recent home-screen scan is passed to Scan.
 						DataTable exceptionList = ucHome.ExclusionListInRecentScan;
 						outlook.Scan(exceptionList);	
 					}
				}
				// Logoff, Dispose and clearing the field happen whether or not a scan ran. An
				// exception thrown earlier skips them, and the field keeps the instance.
				outlook.Logoff();
				outlook.Dispose();
				outlook = null;
				// Forces a garbage collection after releasing the scanner, then pumps messages so
				// pending UI updates are processed.
				GC.Collect();
				Application.DoEvents();
			} catch (Exception ex) 
			{
				logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561502071), ex.Message); 
			}	
		}
		
		public void EnableDisableImage(PictureBox pb, bool var)
		{
			pb.Visible = var;
		}

		/// <summary>
		/// Runs on the UI thread through Invoke, in the same way as the registry handler, but
		/// targets the Outlook grid.
		/// </summary>
		private void OnOutlookItemFound(int count, object[] row)
		{
			if (InvokeRequired) { Invoke(new ItemsFoundCallback(OnOutlookItemFound), count, row); }
			else
			{
				try
				{
					// Index 3 is the Outlook results tab.
					if( this.tabResults.SelectedIndex != 3) { this.tabResults.SelectedIndex = 3; }

					// There is no null check here, unlike the registry handler. An unbound grid
					// throws on the Add call, and the outer catch logs the exception.
					DataTable lsOutlookBind = (DataTable) dataGridView4.DataSource;
					lsOutlookBind.Rows.Add(row);
					
					this.btnMSOutlookResult.SubHeading = string.Format(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121604954)), count);					

					// The image is hidden only when the sub-heading parses to exactly 1. A failed
					// parse is ignored.
					try { if( Convert.ToInt32(btnMSOutlookResult.SubHeading) == 1) { ShowHideImage(wtoGhjts5nk, false); } } catch { }
					
					ItemFoundProgressSub(count);
				} catch (Exception ex)
				{
					logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12225437), ex.Message);
				}
			}
		}
		#endregion
		
		#region EventHandlers
		/// <summary>
		/// Uses the same shared counter as OnCustomScanProgress, but the label interval comes from
		/// m_ProgressDisplayInterval. An interval of 0 would throw DivideByZeroException, which is
		/// logged.
		/// </summary>
		private void OnOutlookScanProgress(cProgressEventArg e)
		{
			try
			{
				m_ProgressCounter++;
				if((m_ProgressCounter % m_ProgressDisplayInterval) == 0) utility.SetControlPropertyValue(lblCurrentFile, rp2ypFTnXnVci03d146l.i1RTn12l1QK(53108543 ^ 53137981), e.Path);
				// A MaxLimit of 0 is replaced by 1, so the first bar update never receives zero.
				if( e.MaxLimit == 0)
				{ utility.SetControlPropertyValue(pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1626136697), 1); }  
				else
				{	utility.SetControlPropertyValue(pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(853225846 ^ 853488488), (int)e.MaxLimit);			}
				// The current progress is pushed after the limit on each call, cast to int.
				utility.SetControlPropertyValue(pbScanProgress, rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75617173), (int)e.Progress);
				Application.DoEvents();
			} catch (Exception ex)
			{
				logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942296665), ex.Message);
			}
		}
		#endregion
	}
}
