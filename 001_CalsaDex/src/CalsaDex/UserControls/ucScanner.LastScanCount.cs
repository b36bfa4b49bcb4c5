/*
 * Reads a saved total from a SQLite table and turns it into the scanner's result headline. The
 * message is chosen by whether the current scan counted anything, whether the language is Russian
 * and whether the total is one, and the headline font then shrinks until the text fits. The grid
 * handlers set per-row tooltips by looking up a rule description through Get_QueryDesc, reading
 * the column that matches the current language, and select the right-clicked row. Each database
 * lookup opens its own cData and closes it in its finally block, so no connection is shared
 * between calls. The tab handlers switch which results grid is visible.
 */
using ElreTia;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{ 
		#region "Private Methods"
		/// <summary>
		/// Hides all ten result grids first, then sets m_TotalItemCount from the table and fills
		/// the headline label. Any exception is logged and swallowed. The finally block closes the
		/// connection whether or not the read succeeded.
		/// </summary>
		public void f_LoadLastScanCount()
		{
			cData _oData = new cData();
			// Stays 0 when the database, the connection or the table is missing, which sends the
			// method into the zero-total branch below.
			int _TotalCount = 0;
			string _Query = string.Empty;
			SQLiteDataReader _oSqreader;
			try
			{
			    dataGridView1.Visible = dataGridView3.Visible = dataGridView2.Visible = dataGridView5.Visible = dataGridView4.Visible = dataGridView6.Visible = dataGridView9.Visible = dataGridView10.Visible = dataGridView7.Visible = dataGridView8.Visible = false;

			    if (_oData.IsDatabaseExists())
			    {
			        if (_oData.OpenDatabase())
			        {
			            if (_oData.IsTableExists(cGlobalVariables.t_TotalCounts))
			            {
			                _Query = "Select EXPORATION_SIZE from " + cGlobalVariables.t_TotalCounts;
			                _oData.oSQLitecommand.CommandText = _Query;
			                _oSqreader = _oData.oSQLitecommand.ExecuteReader();
			                // Only one value is selected and it is read from index 0. When
			                // the table holds several rows, the last row read wins.
			                while (_oSqreader.Read())
			                {
			                    // A NULL value makes Convert.ToInt32 throw, which jumps to the
			                    // catch and leaves m_TotalItemCount as it was before the call.
			                    _TotalCount = Convert.ToInt32(_oSqreader[0]);
			                }
			            }
			        }
			    }
			    m_TotalItemCount = _TotalCount;

			    // The sum of the four current-scan counters picks the wording. Zero means the
			    // total comes from an earlier run, so the "...FoundPreviously" strings are used.
			    // Anything above zero uses the "found" messages; for example, 3 deleted and 0
			    // others gives 3, so FilesHaveBeenFoundMsg is used.
			    int _TotalCurrentScanCount = m_DeletedItemCount + m_RedactedItemCount + m_EncryptedItemCount + m_ExclusionItemCount;
			    if (m_TotalItemCount > 0)
			    {
			        if (_TotalCurrentScanCount <= 0)
			        {
			            // Russian splits singular from plural by count, and other languages use
			            // one plural string for every count. With no language settings the split
			            // is applied as well. For example, a total of 1 gives OneFoundPreviously
			            // in Russian but MultipleFilesFoundPreviously in English.
			            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
			            {
			                var langName = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
			                if (langName != "ru")
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("MultipleFilesFoundPreviously"), (m_TotalItemCount));
			                }
			                else
			                {
			                    if (m_TotalItemCount == 1)
			                    {
			                        TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("OneFoundPreviously"), (m_TotalItemCount));
			                    }
			                    else
			                    {
			                        TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("MultipleFoundPreviously"), (m_TotalItemCount));
			                    }
			                }
			            }
			            else
			            {
			                if (m_TotalItemCount == 1)
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("OneFoundPreviously"), (m_TotalItemCount));
			                }
			                else
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("MultipleFoundPreviously"), (m_TotalItemCount));
			                }
			            }
			        }
			        else
			        {
			            // Same selection as above, but with the current-scan messages
			            // OneFileFoundMsg and FilesHaveBeenFoundMsg.
			            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
			            {
			                var langName = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
			                if (langName != "ru")
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("FilesHaveBeenFoundMsg"), (m_TotalItemCount));
			                }
			                else
			                {
			                    if (m_TotalItemCount == 1)
			                    {
			                        TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("OneFileFoundMsg"), (m_TotalItemCount));
			                    }
			                    else
			                    {
			                        TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("FilesHaveBeenFoundMsg"), (m_TotalItemCount));
			                    }
			                }
			            }
			            else
			            {
			                if (m_TotalItemCount == 1)
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("OneFileFoundMsg"), (m_TotalItemCount));
			                }
			                else
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("FilesHaveBeenFoundMsg"), (m_TotalItemCount));
			                }
			            }
			        }

			        // Starts at 20-pixel bold Arial and drops 2 pixels per pass until the measured
			        // width fits the space to the right of the label. For example, text 300 px
			        // wide at 20 with 260 px available is remeasured at 18, then 16, and so on.
			        float _fontSize = 20;
			        var _resultFont = new Font("Arial", _fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
			        var _Graphic = TZQG0d8s4a3.CreateGraphics();
			        Size _MinimumSize = _Graphic.MeasureString(TZQG0d8s4a3.Text, _resultFont).ToSize();
			        // The available width is the container width minus the label's left offset
			        // inside it.
			        var _Width = cpScanResItemCount.Width - TZQG0d8s4a3.Left;
			        while (_MinimumSize.Width > _Width)
			        {
			            _fontSize = _fontSize - 2;
			            _resultFont = new Font("Arial", _fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
			            _MinimumSize = _Graphic.MeasureString(TZQG0d8s4a3.Text, _resultFont).ToSize();
			        }
			        TZQG0d8s4a3.Font = _resultFont;
			        // Only a nonzero total shows the alert icon and gets the fitted font and black
			        // text.
			        EHbGh2twTlp.Image = Properties.Resources.alert_icon;
			        TZQG0d8s4a3.ForeColor = Color.Black;
			    }
			    else
			    {
			        // With a zero total and no language settings, the label keeps whatever text it
			        // had before.
			        if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
			        {
			            var langName = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
			            if (langName != "ru")
			            {
			                TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("MultipleFoundPreviously"), (m_TotalItemCount));
			            }
			            else
			            {
			                if (m_TotalItemCount == 1)
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("OneFoundPreviously"), (m_TotalItemCount));
			                }
			                else
			                {
			                    TZQG0d8s4a3.Text = string.Format(lang.cResourceManager.LoadString("MultipleFoundPreviously"), (m_TotalItemCount));
			                }
			            }
			        }
			        // Both actions are run through UIThread. The scan state is then reset:
			        // YrEGMpYhS8j is cleared, the shred listener stops listening and its current
			        // file is emptied.
			        this.UIThread(new Action(ShowSelfProtectMask));
			        this.UIThread(new Action(EnableReScan));
			        YrEGMpYhS8j = false;
			        cShredListener.IsListening = false;
			        cShredListener.CurrentFile = string.Empty;
			    }

			    // Invalidate repaints the count panel. DoEvents lets pending messages run so these
			    // changes show before the current-file label is cleared.
			    cpScanResItemCount.Invalidate();
				QthG0mDJkGc.Visible = false;
				Application.DoEvents();
				utility.SetControlPropertyValue(lblCurrentFile, cGlobalVariables.c_Text.cProp_Text, string.Empty);
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmGstIEc", ex.Message);
			}
			finally
			{
			    // Closes the connection only if it is open, then disposes the cData. This runs
			    // even after the catch has logged an exception.
			    if (_oData != null)
			    {
			        if (_oData.oSQLiteConnection != null)
			        {
			            if (_oData.oSQLiteConnection.State == ConnectionState.Open)
			            {
			                _oData.oSQLiteConnection.Close();
			            }

			        }
			        _oData.Dispose();
			        _oData = null;
			    }
			}
		}

		/// <summary>
		/// A right-button press that lands on any part of dataGridView5 clears the selection and
		/// leaves only the row under the pointer selected. Exceptions are logged.
		/// </summary>
		private void dgScanITemDetails_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					DataGridView.HitTestInfo hitTestInfo = dataGridView5.HitTest(e.X, e.Y);
					if (hitTestInfo.Type != DataGridViewHitTestType.None)
					{
						dataGridView5.ClearSelection();
						dataGridView5.Rows[hitTestInfo.RowIndex].Selected = true;
					}
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmO1Hskne", ex.Message);
			}
		}

		/// <summary>
		/// Sets the tooltip of column 1 from the rule ID held in cell 8 of the same row. This runs
		/// on every formatting pass, and each pass makes a fresh database lookup.
		/// </summary>
		private void dgScanITemDetails_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == dataGridView5.Columns[1].Index && e.Value != null)
				{
					DataGridViewCell cell = dataGridView5.Rows[e.RowIndex].Cells[1];
					DataGridViewCell _cell_RuleID = dataGridView5.Rows[e.RowIndex].Cells[8];
					cell.ToolTipText = Get_QueryDesc(Convert.ToInt32(_cell_RuleID.Value));
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmyJhhoNK", ex.Message);
			}
		}

		/// <summary>
		/// Creates the database if it is absent, then fills a DataTable from the rule query for
		/// ruleID. For each returned row it picks the description column that matches the
		/// lowercased language abbreviation, so the last row wins. It returns an empty string when
		/// no row matches or when any step fails.
		/// </summary>
		private string Get_QueryDesc(int ruleID)
		{
			string _QueryDesc = string.Empty;
			
			cData _oData = new cData();
			DataTable dt = new DataTable();
			string _query = string.Empty;
			try
			{
				_query = string.Empty;

				if (!_oData.IsDatabaseExists())
				{
					_oData.CreateDatabase();
				}

				if (_oData.IsDatabaseExists())
				{
					if (_oData.OpenDatabase())
					{
						if (_oData.IsTableExists(cGlobalVariables.t_ItemSearchRules))
						{
							// The rule ID is appended to a query prefix taken from
							// cGlobalVariables; for example, ruleID 12 is appended as the text 12.
							_query = cGlobalVariables.q_SELECT_ALL_ItemSearchRules + ruleID;

							SQLiteDataAdapter _sqlDataAdpater = new SQLiteDataAdapter(_query, _oData.oSQLiteConnection);
							_sqlDataAdpater.Fill(dt);
							_sqlDataAdpater.Dispose();
							_sqlDataAdpater = null;

							
							foreach (DataRow row in dt.Rows)
							{
								if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
								{
									string _LangName = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
									switch (_LangName)
									{
										case cGlobalVariables.SearchItemLanguageColumns.English:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.French:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_fr_CA].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Spanish:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_es_MX].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.German:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_de_DE].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Italian:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_it_IT].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Danish:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_da_DK].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Japanese:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_ja_JP].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Dutch:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_nl_NL].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Hebrew:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_he_IL].ToString();
											break;
										case cGlobalVariables.SearchItemLanguageColumns.Russian:
											_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc_ru_RU].ToString();
											break;
										// A language that is not listed leaves _QueryDesc
										// unchanged, so it stays empty unless an earlier row set
										// it.
										default:
											break;
									}
								}
								else
								{
									// Without language settings, the default RuleDesc column is
									// used.
									_QueryDesc = row[cGlobalVariables.ItemSearchRulesDBColumns.RuleDesc].ToString();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmrmxXETw", ex.Message);
			}
			finally
			{
				// The connection is closed and the cData disposed only when the connection is
				// still open.
				if (_oData.oSQLiteConnection != null)
				{
					if (_oData.oSQLiteConnection.State == ConnectionState.Open)
					{
						_oData.oSQLiteConnection.Close();
						_oData.Dispose();
						_oData = null;
					}
				}
			}
			return _QueryDesc;
		}

		/// <summary>
		/// Same tooltip lookup for dataGridView4, where the rule ID sits in cell 17.
		/// </summary>
		private void dgScanRedaction_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == dataGridView4.Columns[1].Index && e.Value != null)
				{
					DataGridViewCell cell = dataGridView4.Rows[e.RowIndex].Cells[1];
					DataGridViewCell _cell_RuleID = dataGridView4.Rows[e.RowIndex].Cells[17];
					cell.ToolTipText = Get_QueryDesc(Convert.ToInt32(_cell_RuleID.Value));
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog("Flmrdh9BTn", ex.Message);
			}
		}

		/// <summary>
		/// Same tooltip lookup for dataGridView6, where the rule ID sits in cell 9.
		/// </summary>
		private void dgScanEncryption_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == dataGridView6.Columns[1].Index && e.Value != null)
				{
					DataGridViewCell cell = dataGridView6.Rows[e.RowIndex].Cells[1];
					DataGridViewCell _cell_RuleID = dataGridView6.Rows[e.RowIndex].Cells[9];
					cell.ToolTipText = Get_QueryDesc(Convert.ToInt32(_cell_RuleID.Value));
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmT4FiLnx", ex.Message);
			}
		}

		/// <summary>
		/// Shows findings only when dataGridView8 has rows and dataGridView7 has none. When both
		/// grids or neither have rows, the encryption tab handler runs instead.
		/// </summary>
		private void ScanResultTab_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
			    if (dataGridView7.RowCount > 0 & dataGridView8.RowCount > 0)
			    {
			        this.btnScanEncrResultTab_CheckedChanged(sender, e);
			    }
			    else if (dataGridView8.RowCount > 0)
			    {
			        btnScanResTabFindings_CheckedChanged(sender, e);
			    }
			    else
			    {
			        this.btnScanEncrResultTab_CheckedChanged(sender, e);
			    }
			}
			catch (Exception ex)
			{
				logger.WriteLog("Flmzm69oVc", ex.Message);
			}
		}

		/// <summary>
		/// Hides dataGridView8 and checks resultTabButton4. Both tab handlers pass 6 to
		/// SetScanResultBtnPos and then refresh the clear/shred tooltip.
		/// </summary>
		private void btnScanEncrResultTab_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				dataGridView8.Visible = false;
				resultTabButton4.Checked = true;
				SetScanResultBtnPos(6);
				setClearShredToolTip();
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmGowYj19", ex.Message);
			}
		}

		/// <summary>
		/// Shows dataGridView8 and checks resultTabButton2 instead.
		/// </summary>
		private void btnScanResTabFindings_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				dataGridView8.Visible = true;
				resultTabButton2.Checked = true;
				SetScanResultBtnPos(6);
				setClearShredToolTip();
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmFpygYCf", ex.Message);
			}
		}

		/// <summary>
		/// Ignores double-clicks in column 0 and on row headers, where ColumnIndex is -1. Other
		/// cells go to HandleCheckBoxCellClick with gridHeader13, after which ClearGridHashValue
		/// runs.
		/// </summary>
		private void dgShredResults_CellMouseDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
            try
			{
				if (e.ColumnIndex <= 0 )
				{
					return;
				}
                HandleCheckBoxCellClick((DataGridView)sender, gridHeader13, e.ColumnIndex, e.RowIndex);
				ClearGridHashValue();
			}
			catch (Exception ex)
			{
				logger.WriteLog("FlmmWisN2X", ex.Message);
			}
		}

	    #endregion
	}
}
