/*
 * Builds the result grids for mail findings and for the problems list, and runs the Windows Mail
 * and registry scans that supply results. Each scan method creates a new scanner object and stores
 * it in a field. It copies the global search settings onto it, subscribes progress and item-found
 * handlers, and calls Scan only when no stop was requested and the matching option or Everything
 * is set. It then disposes the object and clears the field. Found mail rows are marshalled to the
 * UI thread and appended to the DataTable bound to dataGridView3, so the grid setup and its data
 * source must be in place before a mail scan reports items.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls;

public partial class ucScanner : UserControl
{
	/// <summary>
	/// Lays out dataGridView3 as a checkbox column followed by thirteen text columns. It can be
	/// called more than once: the column set is inserted only on the first call, while the
	/// visibility and sort settings below are reapplied on every call.
	/// </summary>
	private void SetupMailResultGrid()
	{
		try
		{
			// When called from a worker thread, it runs itself again synchronously on the grid's
			// thread and returns. Everything after this point touches the grid only on its owning
			// thread.
			if (dataGridView3.InvokeRequired)
			{
				dataGridView3.Invoke(new MethodInvoker(SetupMailResultGrid));
				return;
			}
			// The header cell is created once and kept in a field, so later calls can recognise an
			// already built grid by comparing against this exact instance.
			if (gridHeader3 == null)
			{
				gridHeader3 = new cDataGridViewCheckBoxHeaderCell();
				gridHeader3.SetAllSelected(false);
			}
			bool flag = false;
			// The cast to object forces a reference comparison. The grid counts as built only when
			// column 0's header is this same gridHeader3. A grid whose first column has a
			// different header gets the whole set inserted at positions 0 to 13, ahead of any
			// columns it already has.
			if (dataGridView3.ColumnCount > 0 && (object)dataGridView3.Columns[0].HeaderCell == gridHeader3)
			{
				flag = true;
			}
			if (!flag)
			{
				// Columns are inserted at fixed positions, and later code addresses them by index
				// (5, 6, 11, 12). Changing the order of these inserts changes which columns get
				// hidden.
				dataGridView3.Columns.Insert(0, new DataGridViewCheckBoxColumn());
				dataGridView3.Columns[0].HeaderCell = gridHeader3;
				dataGridView3.Columns[0].Width = 24;
				dataGridView3.Columns[0].Resizable = DataGridViewTriState.False;
				// Column 1 gets only header text, width and fixed sizing. It has no Name or
				// DataPropertyName, so no table field is bound to it.
				dataGridView3.Columns.Insert(1, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[1].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594158747));
				dataGridView3.Columns[1].Width = 80;
				dataGridView3.Columns[1].Resizable = DataGridViewTriState.False;
				dataGridView3.Columns.Insert(2, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[2].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471388983);
				dataGridView3.Columns[2].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 954947893));
				dataGridView3.Columns[2].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413496209);
				dataGridView3.Columns[2].Width = 40;
				dataGridView3.Columns.Insert(3, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[3].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118876428);
				dataGridView3.Columns[3].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604819074));
				dataGridView3.Columns[3].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277905600);
				dataGridView3.Columns[3].Visible = true;
				// Column 4 has a name but no DataPropertyName. Its cells display the NullValue
				// text when empty, and the column starts hidden.
				dataGridView3.Columns.Insert(4, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[4].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638432952);
				dataGridView3.Columns[4].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278273994));
				dataGridView3.Columns[4].DefaultCellStyle.NullValue = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107882873);
				dataGridView3.Columns[4].Visible = false;
				dataGridView3.Columns.Insert(5, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[5].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735553288);
				dataGridView3.Columns[5].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278273808));
				dataGridView3.Columns[5].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735553288);
				dataGridView3.Columns.Insert(6, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[6].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977913162);
				dataGridView3.Columns[6].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140882174));
				dataGridView3.Columns[6].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414034938);
				dataGridView3.Columns.Insert(7, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[7].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253343165);
				dataGridView3.Columns[7].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009535044));
				dataGridView3.Columns[7].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1434762828 ^ -1434771856);
				dataGridView3.Columns.Insert(8, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[8].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421564051);
				dataGridView3.Columns[8].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103113672));
				dataGridView3.Columns[8].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126548021);
				dataGridView3.Columns.Insert(9, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[9].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421564065);
				dataGridView3.Columns[9].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511721686));
				dataGridView3.Columns[9].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521620324);
				dataGridView3.Columns.Insert(10, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[10].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521428378);
				dataGridView3.Columns[10].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495168913));
				dataGridView3.Columns[10].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688376529);
				dataGridView3.Columns.Insert(11, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[11].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916551240);
				dataGridView3.Columns[11].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128646740));
				dataGridView3.Columns[11].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672571670);
				dataGridView3.Columns.Insert(12, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[12].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129293532);
				dataGridView3.Columns[12].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064220510));
				dataGridView3.Columns[12].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505099577);
				dataGridView3.Columns.Insert(13, new DataGridViewTextBoxColumn());
				dataGridView3.Columns[13].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277915634);
				dataGridView3.Columns[13].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353220340));
				dataGridView3.Columns[13].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103352008);
			}
			// This block runs on every call, so columns 5, 6 and 12 are hidden again even if
			// something else showed them. The indices assume the fourteen columns inserted above
			// are present.
			if (dataGridView3.Columns.Count > 0)
			{
				dataGridView3.Columns[6].Visible = false;
				dataGridView3.Columns[12].Visible = false;
				dataGridView3.Columns[5].Visible = false;
				// Column 11 is hidden as well, but only while the global flag kQDGQwiaZQO is true.
				if (cGlobal.kQDGQwiaZQO)
				{
					dataGridView3.Columns[11].Visible = false;
				}
			}
			// Iterates the enumerator by hand and disposes it in the finally block, just as
			// foreach would. Every column, including any that existed before the inserts, becomes
			// NotSortable, so clicking a header never reorders the rows.
			IEnumerator enumerator = dataGridView3.Columns.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)enumerator.Current;
					dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			// Any failure during setup is logged with its message and swallowed, which can leave
			// the grid only partly configured.
			logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2120036752), ex.Message);
		}
	}

	/// <summary>
	/// Runs one Windows Mail scan from start to finish. Progress reaches WindowsMail_ScanProgress
	/// and each found item reaches WindowsMail_ItemFound while Scan runs.
	/// </summary>
	private void ScanWindowsMail()
	{
		try
		{
			// A fresh instance is created on every call. The windowsMail field refers to it only
			// until the end of this method.
			windowsMail = new cWindowsMail();
			windowsMail.What2Search = cGlobal.oWhat2Search;
			windowsMail.ScanProgress += WindowsMail_ScanProgress;
			windowsMail.ItemFoundProgress += WindowsMail_ItemFound;
			// Scan is skipped if a stop was requested, if neither the WindowsMail nor the
			// Everything option is set, or if IsWindowsMailInstalled is false. The object is still
			// disposed when the scan is skipped.
			if (!m_StopScan && (cGlobal.oWhat2Search.ScanOptions.WindowsMail || cGlobal.oWhat2Search.ScanOptions.Everything) && windowsMail.IsWindowsMailInstalled)
			{
				windowsMail.Scan();
			}
			// If Scan throws, control jumps to the catch block. The exception is logged, and
			// Dispose and the reset of the field to null do not run.
			windowsMail.Dispose();
			windowsMail = null;
			// Processes pending window messages before returning, so the UI repaints after the
			// scan ends.
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594158025), ex.Message);
		}
	}

	/// <summary>
	/// Receives i, the running count of found items, and row, whose values are added by position to
	/// the grid's DataTable.
	/// </summary>
	private void WindowsMail_ItemFound(int i, object[] row)
	{
		// Invoke is synchronous, so the scanning thread waits until this row has been added on the
		// UI thread. It then continues with the next item.
		if (base.InvokeRequired)
		{
			Invoke(new ItemsFoundCallback(WindowsMail_ItemFound), new object[2] { i, row });
			return;
		}
		try
		{
			// Switches the results view to tab index 2 whenever an item arrives and a different
			// tab is selected.
			if (tabResults.SelectedIndex != 2)
			{
				tabResults.SelectedIndex = 2;
			}
			// Expects the grid's DataSource to be a DataTable. Rows.Add(object[]) fills columns by
			// position, so row must not hold more values than the table has columns. Otherwise the
			// outer catch logs the exception.
			DataTable dataTable = (DataTable)dataGridView3.DataSource;
			dataTable.Rows.Add(row);
			// The button's sub-heading shows the count formatted through a localized format
			// string.
			btnOEWinMailResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813790643)), i);
			ItemFoundProgressSub(i);
			try
			{
				// Reads the sub-heading back as an integer. If the formatted text is just the
				// number, then with i = 1 it parses to 1 and picGrabing is hidden when the first
				// item arrives. Text that does not parse throws, and the empty catch ignores it,
				// leaving the image unchanged.
				if (Convert.ToInt32(btnOEWinMailResult.SubHeading) == 1)
				{
					ShowHideImage(picGrabing, false);
				}
			}
			catch
			{
			}
		}
		catch (Exception ex)
		{
			logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236741851), ex.Message);
		}
	}

	/// <summary>
	/// Copies the current path, the limit and the progress from the event into the label and the
	/// progress bar. utility.SetControlPropertyValue receives each property by name.
	/// </summary>
	private void WindowsMail_ScanProgress(object p, cProgressEventArg args)
	{
		try
		{
			utility.SetControlPropertyValue(lblCurrentFile, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -633185), args.Path);
			// The limit is set before the progress value, so each new progress value is applied
			// against the updated limit. Both values are cast to int.
			utility.SetControlPropertyValue(pbScanProgress, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -1000247277), (int)args.MaxLimit);
			utility.SetControlPropertyValue(pbScanProgress, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149967442), (int)args.Progress);
			// Processes pending window messages, so the label and bar repaint while the scan is
			// still running.
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			// Any failure while updating the progress controls is logged and ignored, and scanning
			// carries on.
			logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993012438), ex.Message);
		}
	}

	/// <summary>
	/// Lays out dataGridView6 with the same one-time pattern as SetupMailResultGrid: a checkbox
	/// column whose header is gridHeader7, then nine text columns. Visibility, the width of column
	/// 5 and the sort settings are reapplied on every call.
	/// </summary>
	private void SetupProblemsListGrid()
	{
		try
		{
			if (dataGridView6.InvokeRequired)
			{
				dataGridView6.Invoke(new MethodInvoker(SetupProblemsListGrid));
				return;
			}
			if (gridHeader7 == null)
			{
				gridHeader7 = new cDataGridViewCheckBoxHeaderCell();
				gridHeader7.SetAllSelected(false);
			}
			bool flag = false;
			// Like the mail grid, the grid counts as built only when column 0's header is the same
			// gridHeader7 instance.
			if (dataGridView6.ColumnCount > 0 && (object)dataGridView6.Columns[0].HeaderCell == gridHeader7)
			{
				flag = true;
			}
			if (!flag)
			{
				dataGridView6.Columns.Insert(0, new DataGridViewCheckBoxColumn());
				dataGridView6.Columns[0].HeaderCell = gridHeader7;
				dataGridView6.Columns[0].Width = 25;
				dataGridView6.Columns[0].Resizable = DataGridViewTriState.False;
				dataGridView6.Columns.Insert(1, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[1].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955189703);
				dataGridView6.Columns[1].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1278156356));
				dataGridView6.Columns[1].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100220352);
				dataGridView6.Columns[1].Width = 40;
				dataGridView6.Columns.Insert(2, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[2].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751713643);
				dataGridView6.Columns[2].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916284902));
				dataGridView6.Columns[2].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539955230);
				dataGridView6.Columns[2].Visible = true;
				dataGridView6.Columns.Insert(3, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[3].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90170689);
				dataGridView6.Columns[3].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985882980));
				dataGridView6.Columns[3].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786396749);
				// Column 3 is bound to a field but starts hidden.
				dataGridView6.Columns[3].Visible = false;
				dataGridView6.Columns.Insert(4, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[4].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-651425791 ^ -651417671);
				dataGridView6.Columns[4].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616174145));
				dataGridView6.Columns[4].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701451135);
				dataGridView6.Columns.Insert(5, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[5].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394755938);
				dataGridView6.Columns[5].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223970478));
				dataGridView6.Columns[5].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187354526);
				dataGridView6.Columns.Insert(6, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[6].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993252640);
				dataGridView6.Columns[6].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -221004413));
				dataGridView6.Columns[6].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75623457);
				dataGridView6.Columns.Insert(7, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[7].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140630270);
				dataGridView6.Columns[7].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009534350));
				dataGridView6.Columns[7].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236573282);
				// Column 8 has header text and a fixed width of 80 pixels, but no Name or
				// DataPropertyName.
				dataGridView6.Columns.Insert(8, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[8].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902497117));
				dataGridView6.Columns[8].Width = 80;
				dataGridView6.Columns[8].Resizable = DataGridViewTriState.False;
				// Column 9 is bound to a field and hidden, and it has no header text.
				dataGridView6.Columns.Insert(9, new DataGridViewTextBoxColumn());
				dataGridView6.Columns[9].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009285658);
				dataGridView6.Columns[9].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291498627);
				dataGridView6.Columns[9].Visible = false;
			}
			// On every call, columns 7 and 4 are hidden and column 5 is reset to 272 pixels, which
			// overrides any width the user set by dragging.
			if (dataGridView6.Columns.Count > 0)
			{
				dataGridView6.Columns[7].Visible = false;
				dataGridView6.Columns[5].Width = 272;
				dataGridView6.Columns[4].Visible = false;
			}
			// Makes every column of dataGridView6 NotSortable, so its rows stay in the order they
			// were added.
			IEnumerator enumerator = dataGridView6.Columns.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)enumerator.Current;
					dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception during setup is logged and swallowed, as in the mail grid setup.
			logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860523106), ex.Message);
		}
	}

	/// <summary>
	/// Runs one registry scan with the same create, configure, scan and dispose steps as
	/// ScanWindowsMail. Progress goes to OnCustomScanProgress and found items go to
	/// OnRegistryItemFound.
	/// </summary>
	public void ScanRegistry()
	{
		try
		{
			registry = new cRegistry();
			registry.What2Search = cGlobal.oWhat2Search;
			registry.ScanProgress += OnCustomScanProgress;
			registry.ItemFoundProgress += OnRegistryItemFound;
			// Unlike the mail scan, there is no installation check. The scan runs whenever no stop
			// was requested and the Registry or Everything option is set.
			if (!m_StopScan && (cGlobal.oWhat2Search.ScanOptions.Registry || cGlobal.oWhat2Search.ScanOptions.Everything))
			{
				// The exclusion list from ucHome's most recent scan is passed to Scan.
				registry.Scan(ucHome.ExclusionListInRecentScan);
			}
			// When Scan throws, Dispose and the reset of the registry field are skipped, as in the
			// mail scan, and the exception is only logged.
			registry.Dispose();
			registry = null;
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800628246), ex.Message);
		}
	}
}
