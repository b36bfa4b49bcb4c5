using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls;

public partial class ucScanner : UserControl
{
	/// <summary>
	/// Builds the mail results grid: a checkbox column for row selection, a fixed-width text
	/// column, then bound columns whose DataPropertyName must match the columns of the DataTable
	/// used as DataSource. Safe to call more than once.
	/// </summary>
	private void SetupMailResultGrid()
	{
		try
		{
			// Column changes must run on the grid's UI thread; a call from a scan thread re-enters
			// this method through Invoke and the worker call returns at once.
			if (zUXGhgY3fFK.InvokeRequired)
			{
				zUXGhgY3fFK.Invoke(new MethodInvoker(SetupMailResultGrid));
				return;
			}
			// The header cell is created once and kept in a field, because the check below
			// compares by reference against this exact instance.
			if (yByG01U51Fu == null)
			{
				yByG01U51Fu = new u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp();
				yByG01U51Fu.yjLozWvOWG(false);
			}
			bool flag = false;
			// The custom header cell instance marks a grid that was already set up, so a second
			// call does not insert a duplicate set of columns. Replacing that header cell
			// elsewhere would make the next call add all columns again.
			if (zUXGhgY3fFK.ColumnCount > 0 && (object)zUXGhgY3fFK.Columns[0].HeaderCell == yByG01U51Fu)
			{
				flag = true;
			}
			if (!flag)
			{
				// Inserting at explicit indexes 0 to 13 keeps these columns ahead of any columns
				// the grid already has, so the index-based code later in this file finds them.
				zUXGhgY3fFK.Columns.Insert(0, new DataGridViewCheckBoxColumn());
				zUXGhgY3fFK.Columns[0].HeaderCell = yByG01U51Fu;
				zUXGhgY3fFK.Columns[0].Width = 24;
				zUXGhgY3fFK.Columns[0].Resizable = DataGridViewTriState.False;
				zUXGhgY3fFK.Columns.Insert(1, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[1].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594158747));
				zUXGhgY3fFK.Columns[1].Width = 80;
				zUXGhgY3fFK.Columns[1].Resizable = DataGridViewTriState.False;
				zUXGhgY3fFK.Columns.Insert(2, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[2].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471388983);
				zUXGhgY3fFK.Columns[2].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 954947893));
				zUXGhgY3fFK.Columns[2].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413496209);
				zUXGhgY3fFK.Columns[2].Width = 40;
				zUXGhgY3fFK.Columns.Insert(3, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[3].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118876428);
				zUXGhgY3fFK.Columns[3].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604819074));
				zUXGhgY3fFK.Columns[3].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277905600);
				zUXGhgY3fFK.Columns[3].Visible = true;
				zUXGhgY3fFK.Columns.Insert(4, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[4].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638432952);
				zUXGhgY3fFK.Columns[4].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278273994));
				// Column 4 has no DataPropertyName, so it shows its NullValue text instead of
				// bound data, and starts hidden.
				zUXGhgY3fFK.Columns[4].DefaultCellStyle.NullValue = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107882873);
				zUXGhgY3fFK.Columns[4].Visible = false;
				zUXGhgY3fFK.Columns.Insert(5, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[5].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735553288);
				zUXGhgY3fFK.Columns[5].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278273808));
				zUXGhgY3fFK.Columns[5].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735553288);
				zUXGhgY3fFK.Columns.Insert(6, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[6].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977913162);
				zUXGhgY3fFK.Columns[6].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140882174));
				zUXGhgY3fFK.Columns[6].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414034938);
				zUXGhgY3fFK.Columns.Insert(7, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[7].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253343165);
				zUXGhgY3fFK.Columns[7].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009535044));
				zUXGhgY3fFK.Columns[7].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1434762828 ^ -1434771856);
				zUXGhgY3fFK.Columns.Insert(8, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[8].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421564051);
				zUXGhgY3fFK.Columns[8].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103113672));
				zUXGhgY3fFK.Columns[8].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126548021);
				zUXGhgY3fFK.Columns.Insert(9, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[9].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421564065);
				zUXGhgY3fFK.Columns[9].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511721686));
				zUXGhgY3fFK.Columns[9].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521620324);
				zUXGhgY3fFK.Columns.Insert(10, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[10].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521428378);
				zUXGhgY3fFK.Columns[10].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495168913));
				zUXGhgY3fFK.Columns[10].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688376529);
				zUXGhgY3fFK.Columns.Insert(11, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[11].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916551240);
				zUXGhgY3fFK.Columns[11].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128646740));
				zUXGhgY3fFK.Columns[11].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672571670);
				zUXGhgY3fFK.Columns.Insert(12, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[12].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129293532);
				zUXGhgY3fFK.Columns[12].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064220510));
				zUXGhgY3fFK.Columns[12].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505099577);
				zUXGhgY3fFK.Columns.Insert(13, new DataGridViewTextBoxColumn());
				zUXGhgY3fFK.Columns[13].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277915634);
				zUXGhgY3fFK.Columns[13].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353220340));
				zUXGhgY3fFK.Columns[13].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103352008);
			}
			if (zUXGhgY3fFK.Columns.Count > 0)
			{
				// Fixed indexes 5, 6, 11 and 12 assume the full 14-column layout built above; a
				// grid that has some columns but fewer than 13 throws here and the exception is
				// only logged, leaving the rest of the setup undone.
				zUXGhgY3fFK.Columns[6].Visible = false;
				zUXGhgY3fFK.Columns[12].Visible = false;
				zUXGhgY3fFK.Columns[5].Visible = false;
				// Column 11 is hidden only when this option is set; otherwise it keeps the
				// visibility it was given when created.
				if (cGlobal.kQDGQwiaZQO)
				{
					zUXGhgY3fFK.Columns[11].Visible = false;
				}
			}
			// Sorting is turned off on every column, including ones not added here, so a user
			// click cannot reorder rows while a scan is still appending them.
			IEnumerator enumerator = zUXGhgY3fFK.Columns.GetEnumerator();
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
				// The explicit enumerator with a Dispose check is the same pattern a foreach loop
				// produces over a non-generic collection.
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2120036752), ex.Message);
		}
	}

	/// <summary>
	/// Runs one Windows Mail scan on the calling thread. The scanner is always disposed and
	/// cleared, even when the stop flag is set, the option is off or Windows Mail is not installed,
	/// so each call starts with a fresh instance.
	/// </summary>
	private void ScanWindowsMail()
	{
		try
		{
			aZYG0f22p3R = new cWindowsMail();
			aZYG0f22p3R.What2Search = cGlobal.oWhat2Search;
			aZYG0f22p3R.ScanProgress += WindowsMail_ScanProgress;
			aZYG0f22p3R.ItemFoundProgress += WindowsMail_ItemFound;
			// The stop flag is checked first so a cancelled run skips the scan, and the install
			// check is the last term, so it is only evaluated when a scan is wanted.
			if (!XxKGMB1FoSd && (cGlobal.oWhat2Search.ScanOptions.WindowsMail || cGlobal.oWhat2Search.ScanOptions.Everything) && aZYG0f22p3R.IsWindowsMailInstalled)
			{
				aZYG0f22p3R.Scan();
			}
			aZYG0f22p3R.Dispose();
			aZYG0f22p3R = null;
			// DoEvents lets queued UI messages run before the next scanner starts when this is
			// called from the UI thread.
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594158025), ex.Message);
		}
	}

	/// <summary>
	/// Handles one found mail item. `i` is taken as the running count of found items, and `row`
	/// must match the column order of the bound DataTable or Rows.Add fails.
	/// </summary>
	private void WindowsMail_ItemFound(int i, object[] row)
	{
		if (base.InvokeRequired)
		{
			// Events come from the scanner's thread, so the handler is re-posted to the UI thread
			// with the same arguments.
			Invoke(new ItemsFoundCallback(WindowsMail_ItemFound), new object[2] { i, row });
			return;
		}
		try
		{
			// Tab index 2 is the mail results tab; it is selected on every found item, not only
			// the first, so the user is brought back to it.
			if (dDVGhmSOYyE.SelectedIndex != 2)
			{
				dDVGhmSOYyE.SelectedIndex = 2;
			}
			// The cast assumes the grid's DataSource was set to a DataTable beforehand; otherwise
			// the exception is logged and the item is dropped.
			DataTable dataTable = (DataTable)zUXGhgY3fFK.DataSource;
			dataTable.Rows.Add(row);
			btnOEWinMailResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813790643)), i);
			tW3GcKxE9yP(i);
			try
			{
				// This only succeeds if the formatted subheading is a bare number. It is true
				// once, when the count reaches 1, so the call below runs on the first item only. A
				// non-numeric format throws, and the empty catch ignores it.
				if (Convert.ToInt32(btnOEWinMailResult.SubHeading) == 1)
				{
					aLnGcPNPy2h(UjDG0oUk4Qx, false);
				}
			}
			catch
			{
			}
		}
		catch (Exception ex)
		{
			A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236741851), ex.Message);
		}
	}

	/// <summary>
	/// Pushes path and progress values to controls through a helper keyed by property name. The
	/// maximum is set before the current value so a progress value above the old maximum is not
	/// applied first.
	/// </summary>
	private void WindowsMail_ScanProgress(object p, cProgressEventArg args)
	{
		try
		{
			x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -633185), args.Path);
			// MaxLimit and Progress are cast to int, so values outside the int range do not carry
			// over as they are.
			x2xGMadYLkr.SetControlPropertyValue(XVsG0p0etm9, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -1000247277), (int)args.MaxLimit);
			x2xGMadYLkr.SetControlPropertyValue(XVsG0p0etm9, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149967442), (int)args.Progress);
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993012438), ex.Message);
		}
	}

	/// <summary>
	/// Builds the problems grid the same way as the mail grid: a shared header-cell instance guards
	/// against a second column set, and columns go in at fixed indexes 0 to 9.
	/// </summary>
	private void SetupProblemsListGrid()
	{
		try
		{
			if (KfSGhFrAGE0.InvokeRequired)
			{
				KfSGhFrAGE0.Invoke(new MethodInvoker(SetupProblemsListGrid));
				return;
			}
			if (uPHG0Uj5iYR == null)
			{
				uPHG0Uj5iYR = new u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp();
				uPHG0Uj5iYR.yjLozWvOWG(false);
			}
			bool flag = false;
			if (KfSGhFrAGE0.ColumnCount > 0 && (object)KfSGhFrAGE0.Columns[0].HeaderCell == uPHG0Uj5iYR)
			{
				flag = true;
			}
			if (!flag)
			{
				KfSGhFrAGE0.Columns.Insert(0, new DataGridViewCheckBoxColumn());
				KfSGhFrAGE0.Columns[0].HeaderCell = uPHG0Uj5iYR;
				KfSGhFrAGE0.Columns[0].Width = 25;
				KfSGhFrAGE0.Columns[0].Resizable = DataGridViewTriState.False;
				KfSGhFrAGE0.Columns.Insert(1, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[1].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955189703);
				KfSGhFrAGE0.Columns[1].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1278156356));
				KfSGhFrAGE0.Columns[1].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100220352);
				KfSGhFrAGE0.Columns[1].Width = 40;
				KfSGhFrAGE0.Columns.Insert(2, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[2].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751713643);
				KfSGhFrAGE0.Columns[2].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916284902));
				KfSGhFrAGE0.Columns[2].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539955230);
				KfSGhFrAGE0.Columns[2].Visible = true;
				KfSGhFrAGE0.Columns.Insert(3, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[3].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90170689);
				KfSGhFrAGE0.Columns[3].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985882980));
				KfSGhFrAGE0.Columns[3].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786396749);
				KfSGhFrAGE0.Columns[3].Visible = false;
				KfSGhFrAGE0.Columns.Insert(4, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[4].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-651425791 ^ -651417671);
				KfSGhFrAGE0.Columns[4].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616174145));
				KfSGhFrAGE0.Columns[4].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701451135);
				KfSGhFrAGE0.Columns.Insert(5, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[5].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394755938);
				KfSGhFrAGE0.Columns[5].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223970478));
				KfSGhFrAGE0.Columns[5].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187354526);
				KfSGhFrAGE0.Columns.Insert(6, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[6].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993252640);
				KfSGhFrAGE0.Columns[6].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -221004413));
				KfSGhFrAGE0.Columns[6].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75623457);
				KfSGhFrAGE0.Columns.Insert(7, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[7].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140630270);
				KfSGhFrAGE0.Columns[7].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009534350));
				KfSGhFrAGE0.Columns[7].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236573282);
				KfSGhFrAGE0.Columns.Insert(8, new DataGridViewTextBoxColumn());
				// Column 8 is unbound and unnamed; it is filled by code rather than by data
				// binding.
				KfSGhFrAGE0.Columns[8].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902497117));
				KfSGhFrAGE0.Columns[8].Width = 80;
				KfSGhFrAGE0.Columns[8].Resizable = DataGridViewTriState.False;
				KfSGhFrAGE0.Columns.Insert(9, new DataGridViewTextBoxColumn());
				KfSGhFrAGE0.Columns[9].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009285658);
				KfSGhFrAGE0.Columns[9].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291498627);
				KfSGhFrAGE0.Columns[9].Visible = false;
			}
			// These lines run on every call and override the widths and visibility set at
			// creation, with column 5 widened to 272 pixels.
			if (KfSGhFrAGE0.Columns.Count > 0)
			{
				KfSGhFrAGE0.Columns[7].Visible = false;
				KfSGhFrAGE0.Columns[5].Width = 272;
				KfSGhFrAGE0.Columns[4].Visible = false;
			}
			IEnumerator enumerator = KfSGhFrAGE0.Columns.GetEnumerator();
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
			A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860523106), ex.Message);
		}
	}

	/// <summary>
	/// Runs a registry scan that skips the exclusion list of the most recent scan. Like the mail
	/// scan, the scanner is disposed and cleared even when the scan is skipped.
	/// </summary>
	public void ScanRegistry()
	{
		try
		{
			wPOG084VYUv = new cRegistry();
			wPOG084VYUv.What2Search = cGlobal.oWhat2Search;
			wPOG084VYUv.ScanProgress += qbJGcxQhwml;
			wPOG084VYUv.ItemFoundProgress += jPuGcCEoI7r;
			// Both the stop flag and the scan options are read at the moment of the call, so a
			// stop requested before this point skips the registry pass.
			if (!XxKGMB1FoSd && (cGlobal.oWhat2Search.ScanOptions.Registry || cGlobal.oWhat2Search.ScanOptions.Everything))
			{
				wPOG084VYUv.Scan(ucHome.ExclusionListInRecentScan);
			}
			wPOG084VYUv.Dispose();
			wPOG084VYUv = null;
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800628246), ex.Message);
		}
	}
}
