/*
 * Builds the personal-vault details grid, saves its rows back to a vault record, compares those
 * rows against the loaded vault data, and fills the vault-name combo box. InitializeDetailsGrid
 * creates PvGvDetails' fixed column layout, and the other methods read grid cells 2 and 3 by
 * position, so it has to run before SaveVault or excludeItemsList. LoadVaultNames replaces the
 * shared m_oPersonalInformationVault field. excludeItemsList later reads that field's
 * VaultDetailTable to find pairs no longer in the grid. Each method catches its own exceptions,
 * logs only the message and returns a fallback value.
 */
using ElreTia;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
	public partial class ucPersonalVault : UserControl
	{
		/// <summary>
		/// Rebuilds PvGvDetails from scratch with nine explicitly inserted columns bound by
		/// DataPropertyName, then picks one of two width and visibility layouts from
		/// ShowVaultControls.
		/// </summary>
		private void InitializeDetailsGrid()
		{
			try
			{
				// With auto-generation off, binding the table below adds no columns of its own;
				// only the inserted columns appear.
				this.PvGvDetails.AutoGenerateColumns = false;
				// Clearing the data source and then the columns lets repeated calls start from an
				// empty grid instead of stacking a second set of columns.
				this.PvGvDetails.DataSource = null;
				this.PvGvDetails.Columns.Clear();
				bool flag = this.PvGvDetails.DataSource == null;
				if (flag)
				{
					// DataSource was just cleared, so each call binds a fresh empty table of six
					// string columns for the grid columns' DataPropertyName values to map onto.
					DataTable table = new DataTable();
					table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752404885), typeof(string));
					table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828190235), typeof(string));
					table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136797615), typeof(string));
					table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942048791), typeof(string));
					table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1978135846), typeof(string));
					table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488675597), typeof(string));
					this.PvGvDetails.DataSource = table;
				}
				// Column 0 is the fixed 20-pixel image-button column; it is shown only when
				// ShowVaultControls is false.
				this.PvGvDetails.Columns.Insert(0, new DataGridViewImageButtonAddColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[0]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143368002);
				((DataGridViewColumn)this.PvGvDetails.Columns[0]).HeaderText = "";
				((DataGridViewColumn)this.PvGvDetails.Columns[0]).Resizable = DataGridViewTriState.False;
				((DataGridViewColumn)this.PvGvDetails.Columns[0]).Width = 20;
				// A new header cell is stored in PvGvDetailsHeader on every call and becomes
				// column 1's header, replacing any earlier one.
				this.PvGvDetailsHeader = new cDataGridViewCheckBoxHeaderCell();
				this.PvGvDetailsHeader.SetAllSelected(false);
				// Column 1 is the checkbox column. Its selection colour matches its back colour,
				// so full-row selection does not tint the checkbox cells.
				this.PvGvDetails.Columns.Insert(1, new DataGridViewCheckBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[1]).HeaderCell = this.PvGvDetailsHeader;
				((DataGridViewColumn)this.PvGvDetails.Columns[1]).Width = 25;
				((DataGridViewColumn)this.PvGvDetails.Columns[1]).Resizable = DataGridViewTriState.False;
				((DataGridViewColumn)this.PvGvDetails.Columns[1]).DefaultCellStyle.BackColor = Color.White;
				((DataGridViewColumn)this.PvGvDetails.Columns[1]).DefaultCellStyle.SelectionBackColor = Color.White;
				// Column 2 holds the entry name that SaveVault and excludeItemsList read by index
				// 2.
				this.PvGvDetails.Columns.Insert(2, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[2]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035679390);
				// The null check guards the NameAbbv access. A lowercased abbreviation equal to
				// "jp" picks one header resource, any other language a second, and no language
				// settings a third.
				flag = (cGlobalSettings.oScanSettings.CurrentLangSettings != null);
				if (flag)
				{
					flag = (string.Compare(cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower(), "jp") == 0);
					if (flag)
					{
						((DataGridViewColumn)this.PvGvDetails.Columns[2]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223916294));
					}
					else
					{
						((DataGridViewColumn)this.PvGvDetails.Columns[2]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575106101));
					}
				}
				else
				{
					((DataGridViewColumn)this.PvGvDetails.Columns[2]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688333573));
				}
				((DataGridViewColumn)this.PvGvDetails.Columns[2]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186861601);
				((DataGridViewColumn)this.PvGvDetails.Columns[2]).DefaultCellStyle.BackColor = Color.White;
				((DataGridViewColumn)this.PvGvDetails.Columns[2]).ReadOnly = true;
				// Columns 3 and 4 are alternates for the value: 3 starts hidden and 4 visible, and
				// the show-password check near the end swaps them. SaveVault and excludeItemsList
				// always read index 3, whichever is shown.
				this.PvGvDetails.Columns.Insert(3, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[3]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100446006);
				((DataGridViewColumn)this.PvGvDetails.Columns[3]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394744822));
				((DataGridViewColumn)this.PvGvDetails.Columns[3]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1421923162);
				((DataGridViewColumn)this.PvGvDetails.Columns[3]).Visible = false;
				this.PvGvDetails.Columns.Insert(4, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[4]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140679578);
				((DataGridViewColumn)this.PvGvDetails.Columns[4]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163670820));
				((DataGridViewColumn)this.PvGvDetails.Columns[4]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692214358);
				((DataGridViewColumn)this.PvGvDetails.Columns[4]).ReadOnly = true;
				// Column 5 is bound but kept hidden at zero width.
				this.PvGvDetails.Columns.Insert(5, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[5]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266001497);
				((DataGridViewColumn)this.PvGvDetails.Columns[5]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100446420));
				((DataGridViewColumn)this.PvGvDetails.Columns[5]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163643828);
				((DataGridViewColumn)this.PvGvDetails.Columns[5]).Visible = false;
				((DataGridViewColumn)this.PvGvDetails.Columns[5]).Width = 0;
				// Column 6 is visible only in the vault-controls layout, where it takes the width
				// left over.
				this.PvGvDetails.Columns.Insert(6, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[6]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734285088);
				((DataGridViewColumn)this.PvGvDetails.Columns[6]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419055527));
				((DataGridViewColumn)this.PvGvDetails.Columns[6]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186663489);
				((DataGridViewColumn)this.PvGvDetails.Columns[6]).ReadOnly = true;
				// Columns 7 and 8 are bound but kept hidden at zero width.
				this.PvGvDetails.Columns.Insert(7, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[7]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604366668);
				((DataGridViewColumn)this.PvGvDetails.Columns[7]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213857971));
				((DataGridViewColumn)this.PvGvDetails.Columns[7]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009086638);
				((DataGridViewColumn)this.PvGvDetails.Columns[7]).ReadOnly = true;
				((DataGridViewColumn)this.PvGvDetails.Columns[7]).Visible = false;
				((DataGridViewColumn)this.PvGvDetails.Columns[7]).Width = 0;
				this.PvGvDetails.Columns.Insert(8, new DataGridViewTextBoxColumn());
				((DataGridViewColumn)this.PvGvDetails.Columns[8]).Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394674384);
				((DataGridViewColumn)this.PvGvDetails.Columns[8]).HeaderText = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -272082884));
				((DataGridViewColumn)this.PvGvDetails.Columns[8]).DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521577344);
				((DataGridViewColumn)this.PvGvDetails.Columns[8]).Visible = false;
				((DataGridViewColumn)this.PvGvDetails.Columns[8]).Width = 0;
				// Vault-controls layout: columns 2 to 4 get 180 pixels each. Column 6 gets the
				// grid width minus columns 1, 2 and 3, less 5 pixels.
				flag = this.ShowVaultControls;
				if (flag)
				{
					((DataGridViewColumn)this.PvGvDetails.Columns[2]).Width = 180;
					((DataGridViewColumn)this.PvGvDetails.Columns[3]).Width = 180;
					((DataGridViewColumn)this.PvGvDetails.Columns[4]).Width = 180;
					// Column 3 is subtracted even though it starts hidden. For a 700-pixel grid:
					// 700 - 25 - 180 - 180 - 5 = 310 pixels for column 6.
					int num = this.PvGvDetails.Width - ((DataGridViewColumn)this.PvGvDetails.Columns[1]).Width - ((DataGridViewColumn)this.PvGvDetails.Columns[2]).Width - ((DataGridViewColumn)this.PvGvDetails.Columns[3]).Width - 5;
					((DataGridViewColumn)this.PvGvDetails.Columns[6]).Width = num;
				}
				else
				{
					((DataGridViewColumn)this.PvGvDetails.Columns[2]).Width = 282;
					// Compact layout: for a 500-pixel grid, 500 - 20 - 282 - 5 = 193. Both columns
					// 3 and 4 get 193, since only one of them is shown at a time.
					int num = this.PvGvDetails.Width - ((DataGridViewColumn)this.PvGvDetails.Columns[0]).Width - ((DataGridViewColumn)this.PvGvDetails.Columns[2]).Width - 5;
					((DataGridViewColumn)this.PvGvDetails.Columns[3]).Width = num;
					((DataGridViewColumn)this.PvGvDetails.Columns[4]).Width = num;
					((Control)this.lblSource).Visible = false;
					((Control)this.lblLocation).Visible = false;
					((Control)this.picIdentityIcon).Visible = false;
					((Control)this.pnlIdentityIcon).Visible = false;
					// This moves the show-password checkbox up into the space left by the hidden
					// labels. It lines up 7 pixels below PvLblInformation.
					this.PvChkShowPwd.Location = new Point(this.PvChkShowPwd.Location.X, this.PvLblInformation.Location.Y + 7);
				}
				// The grid-wide ReadOnly flag blocks cell editing, whatever the per-column
				// ReadOnly settings above and below.
				this.PvGvDetails.ReadOnly = true;
				// The two layouts are mirror images: vault mode shows the checkbox column and
				// column 6 and hides the button column, and compact mode does the reverse.
				this.PvGvDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				((DataGridViewColumn)this.PvGvDetails.Columns[1]).Visible = this.ShowVaultControls;
				((DataGridViewColumn)this.PvGvDetails.Columns[0]).Visible = !this.ShowVaultControls;
				((DataGridViewColumn)this.PvGvDetails.Columns[6]).Visible = this.ShowVaultControls;
				((DataGridViewColumn)this.PvGvDetails.Columns[3]).ReadOnly = this.ShowVaultControls;
				// Every column is made unsortable, so clicking a header never reorders the rows.
				IEnumerator enumerator = ((DataGridViewColumnCollection)this.PvGvDetails.Columns).GetEnumerator();
				try
				{
					while (((IEnumerator)enumerator).MoveNext())
					{
						DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)((IEnumerator)enumerator).Current;
						dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
					}
				}
				finally
				{
					// Disposes the enumerator the same way a foreach loop would.
					IDisposable disposable = enumerator as IDisposable;
					flag = (disposable != null);
					if (flag)
					{
						disposable.Dispose();
					}
				}
				this.PvGvDetails.Refresh();
				// Reapplies the current show-password state so that rebuilding the grid keeps the
				// value column the user chose.
				flag = this.PvChkShowPwd.Checked;
				if (flag)
				{
					((DataGridViewColumn)this.PvGvDetails.Columns[4]).Visible = false;
					((DataGridViewColumn)this.PvGvDetails.Columns[3]).Visible = true;
				}
				// Pumps pending window messages so the grid repaints before returning; event
				// handlers can run re-entrantly here.
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				// A failure is logged and not rethrown, which can leave the grid with only some of
				// its columns configured.
				this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276285328), ex.Message);
			}
		}

		/// <summary>
		/// Appends an image-button column at the end of the grid with Add, unlike the column
		/// InitializeDetailsGrid inserts at index 0.
		/// </summary>
		private void AddButtonColumn()
		{
			try
			{
				DataGridViewImageButtonAddColumn dataGridViewImageButtonAddColumn = new DataGridViewImageButtonAddColumn();
				dataGridViewImageButtonAddColumn.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827282300);
				dataGridViewImageButtonAddColumn.HeaderText = "";
				this.PvGvDetails.Columns.Add(dataGridViewImageButtonAddColumn);
			}
			catch (Exception ex)
			{
				this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1956968674), ex.Message);
			}
		}

		/// <summary>
		/// Gathers qualifying grid rows into a new vault object, then updates the record for an
		/// existing id or saves a new one when the id is -1. Returns the Update/Save result, or
		/// false if anything throws.
		/// </summary>
		private bool SaveVault()
		{
			// Stays true unless some row that passes the DeleteState test is missing its name or
			// value cell and still has its button cell enabled.
			bool flag = true;
			bool value = false;
			bool result;
			try
			{
				int id = Convert.ToInt32(this.PvCboName.SelectedValue);
				cPersonalInformationVault cPersonalInformationVault = new cPersonalInformationVault();
				// The vault name comes from the second field of the selected combo row. A
				// SelectedIndex of -1 throws here, which is caught and makes the method return
				// false.
				cPersonalInformationVault.Name = ((DataRowView)this.PvCboName.Items[this.PvCboName.SelectedIndex]).Row.ItemArray[1].ToString();
				IEnumerator enumerator = ((IEnumerable)this.PvGvDetails.Rows).GetEnumerator();
				try
				{
					while (((IEnumerator)enumerator).MoveNext())
					{
						DataGridViewRow dataGridViewRow = (DataGridViewRow)((IEnumerator)enumerator).Current;
						// Only rows whose button cell reports DeleteState true are considered for
						// saving.
						bool flag2 = ((DataGridViewImageButtonAddCell)dataGridViewRow.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955212795)]).DeleteState;
						if (flag2)
						{
							flag2 = (dataGridViewRow.Cells[2].Value != null && dataGridViewRow.Cells[3].Value != null);
							if (flag2)
							{
								string vaultKeyName = dataGridViewRow.Cells[2].Value.ToString();
								// The value is trimmed before saving, but the key name is not.
								string vaultValue = dataGridViewRow.Cells[3].Value.ToString().Trim();
								cPersonalInformationType cPersonalInformationType = new cPersonalInformationType();
								// Each row's key name is mapped to a type id through a new lookup
								// object, and the id is paired with the value.
								int personalInformationTypeId = cPersonalInformationType.GetPersonalInformationTypeId(vaultKeyName);
								cPersonalInformationType = null;
								cPersonalInformationVault.AddValues(personalInformationTypeId, vaultValue);
							}
							else
							{
								// A row with a missing cell is skipped silently unless its button
								// cell is enabled, in which case the warning flag is cleared.
								flag2 = ((DataGridViewImageButtonAddCell)dataGridViewRow.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052044191)]).Enabled;
								if (flag2)
								{
									flag = false;
								}
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					bool flag2 = disposable != null;
					if (flag2)
					{
						disposable.Dispose();
					}
				}
				// The combo's ValueMember id decides the path: -1 means a new vault, any other id
				// updates that record.
				bool flag3 = id != -1;
				if (flag3)
				{
					cPersonalInformationVault.Id = id;
					value = cPersonalInformationVault.Update();
				}
				else
				{
					value = cPersonalInformationVault.Save();
				}
				// The warning is shown after Update/Save has already run, so skipped rows do not
				// stop the save.
				bool flag4 = !flag;
				if (flag4)
				{
					cMessageBox.Show(cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964332775)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, base.ParentForm);
				}
			}
			catch (Exception ex)
			{
				this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546477328), ex.Message);
			}
			result = value;
			return result;
		}

		/// <summary>
		/// Returns the name/value pairs in the loaded vault's detail table that have no exact match
		/// among grid columns 2 and 3. For example, vault rows (A,1),(B,2) against grid rows
		/// (A,1),(B,3) give just (B,2), so a changed value shows up as its old pair.
		/// </summary>
		public DataTable excludeItemsList()
		{
			DataTable table = new DataTable();
			// When nothing differs, this empty table with no columns is returned; null is returned
			// only after an exception.
			DataTable excludedTable = new DataTable();
			table.Clear();
			table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2051970743), typeof(string));
			table.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108157809), typeof(string));
			try
			{
				DataTable gridTable = new DataTable();
				gridTable.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672650004), typeof(string));
				gridTable.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121754106), typeof(string));
				foreach (DataGridViewRow dataGridViewRow in this.PvGvDetails.Rows)
				{
					// Rows with either cell null are left out of the comparison, and grid values
					// are compared without the Trim that SaveVault applies.
					bool flag = dataGridViewRow.Cells[2].Value != null && dataGridViewRow.Cells[3].Value != null;
					if (flag)
					{
						string name = dataGridViewRow.Cells[2].Value.ToString();
						string value = dataGridViewRow.Cells[3].Value.ToString();
						gridTable.Rows.Add(name, value);
					}
				}
				// If LoadVaultNames has not set up the vault or its detail table, the table stays
				// empty and the result is the empty table.
				if (this.m_oPersonalInformationVault != null && this.m_oPersonalInformationVault.VaultDetailTable != null)
				{
					foreach (DataRow dataRow in this.m_oPersonalInformationVault.VaultDetailTable.Rows)
					{
						string name = dataRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970863878)].ToString();
						string value = dataRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126547167)].ToString();
						table.Rows.Add(name, value);
					}
				}
				if (table.Rows.Count > 0)
				{
					// DataRowComparer compares the two string fields by position, and Except also
					// drops duplicate pairs. The FirstOrDefault check is needed because
					// CopyToDataTable throws on an empty sequence.
					DataRow firstRow = table.AsEnumerable().Except(gridTable.AsEnumerable(), DataRowComparer.Default).FirstOrDefault();
					if (firstRow != null)
					{
						excludedTable = table.AsEnumerable().Except(gridTable.AsEnumerable(), DataRowComparer.Default).CopyToDataTable();
					}
				}
			}
			catch (Exception ex)
			{
				this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540007666), ex.Message);
				return null;
			}
			return excludedTable;
		}

		/// <summary>
		/// Reloads every vault into a fresh shared vault object and binds its master table to the
		/// name combo. Returns true unless an exception occurs.
		/// </summary>
		private bool LoadVaultNames()
		{
			bool value = false;
			bool result;
			try
			{
				// Detaching the old source first keeps the combo from pointing at the previous
				// vault object's table while it is replaced.
				this.PvCboName.DataSource = null;
				// This replaces the shared object that excludeItemsList later reads its detail
				// table from.
				this.m_oPersonalInformationVault = new cPersonalInformationVault();
				bool flag = this.m_oPersonalInformationVault.Load();
				if (flag)
				{
					flag = (this.m_oPersonalInformationVault.VaultMasterTable != null);
					if (flag)
					{
						this.PvCboName.DataSource = this.m_oPersonalInformationVault.VaultMasterTable;
						this.PvCboName.DisplayMember = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236558616);
						this.PvCboName.ValueMember = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897705541);
					}
				}
				// Reached even when Load returns false or the master table is null, leaving the
				// combo empty but still reporting success.
				value = true;
			}
			catch (Exception ex)
			{
				this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976982720), ex.Message);
			}
			result = value;
			return result;
		}
	}
}
