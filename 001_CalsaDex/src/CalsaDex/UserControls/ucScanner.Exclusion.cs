/*
 * Moves the rows a user has ticked in a scan result grid into a saved exclusion list and takes
 * them out of the grid. ScanPersonalInformation asks for confirmation unless dialogs are skipped,
 * records the selected rows, picks the value and type cells by mode, and passes each row to
 * SaveExcludeData. SaveExcludeData loads the exclusion list, skips values already present (for URL
 * types ignoring the scheme), then adds and saves. A row is removed only when that save returns 0;
 * each removal adds an entry to _htResult and advances the counter passed to DisplayToQuarantine
 * and to the progress bar. The _cancel and _StopAfterFoundOnePersonalInformation flags are checked
 * between steps, UI changes go through ControlExtensions.UIThread, and the finally block
 * re-enables the scan controls on every exit.
 */
namespace CalsaDex.UserControls
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ElreTia;
    using CalsaDex.lang;

    public partial class ucScanner : UserControl
    {
        #region Declares

        private cResultTabButton btnTabPersonalData;
        private ProgressBar progressBar1;
        private cResultTabButton btnTabInfoScreen;
        /// <summary>
        /// The twelve result grids below are each made editable again through
        /// UpdateDGVreadOnlyCells after a run that reached at least one ticked row; grids that are
        /// null are skipped.
        /// </summary>
        private cResultDataGridView _dgvPD;
        private cResultDataGridView _dgvEmail;
        private cResultDataGridView _dgvUrl;
        private cResultDataGridView _dgvIban;
        private cResultDataGridView _dgvCC;
        private cResultDataGridView _dgvCard;
        private cResultDataGridView _dgvIP;
        private cResultDataGridView _dgvPNL;
        private cResultDataGridView _dgvHD;
        private cResultDataGridView _dgvBP;
        private cResultDataGridView _dgvCP;
        private cResultDataGridView _dgvOther;
        /// <summary>
        /// Collects one entry per removed row, keyed by the string built from the dash marker, type
        /// text and value plus CRLF, with the trimmed type text as value; duplicate keys are not
        /// added twice.
        /// </summary>
        private Hashtable _htResult;
        /// <summary>
        /// Cleared in the finally block of every scan run.
        /// </summary>
        private cOutlook _objOutlook;
        /// <summary>
        /// Reset at the start of each run and checked between steps; once it is true, the scan
        /// returns true at the next check, leaving the remaining rows in the grid.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// When true, the next check in the scan loop sets _cancel and returns, so the run ends as
        /// a cancelled one.
        /// </summary>
        private bool _StopAfterFoundOnePersonalInformation;
        /// <summary>
        /// Set false at the start of a run and true after each row that is actually removed; the
        /// end-of-run message depends on it.
        /// </summary>
        private bool _blnNoResultFound;
        private cLogger _log;

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns false when the user declines the confirmation or an exception is logged, and
        /// true otherwise, including cancelled and stopped runs; dgv must be the grid that tab's
        /// selection keys index into.
        /// </summary>
        private bool ScanPersonalInformation(ref DataGridView dgv, int mode, ref cResultDataGridView tab, bool skipDialogs, string language)
        {
            // Cleared so a result from a previous run cannot suppress this run's no-results
            // message.
            this._blnNoResultFound = false;

            bool _skyp = false;
            string _val = string.Empty;
            cWhat2Search _search = null;
            cScanOptions _options = null;
            cCommonSearchOptions _common = null;
            cPersonalInformationType _type = null;
            bool _restart = false;
            // Cleared so a cancel left over from an earlier run does not end this one at the first
            // check.
            this._cancel = false;
            ControlExtensions.UIThread(this, () => { this.btnScan_Search.Enabled = false; });
            ControlExtensions.UIThread(this, () => { this.btbScan_DeleteItems.Visible = false; });
            var _harvestName = this.wyfGZSulPDs(mode);
            // Pumps pending messages so the disabled and hidden buttons are redrawn before the
            // work starts.
            Application.DoEvents();
            int _rows = 0;
            try
            {
                _common = new cCommonSearchOptions();
                _common.GeneralSearchOptions.Everything = true;
                _search = new cWhat2Search();
                _options = new cScanOptions();
                _search.ScanOptions = _options;
                _search.ScanOptions.Load();
                // When select-all is on, every grid row counts; otherwise only the selected ones.
                // For example, with 10 rows and 3 selected without select-all, _rows is 3. The
                // count gates the loop and is the final progress bar value.
                if (!tab.IsSelectAll())
                {
                    _rows = tab.GetSelectedRows().Count;
                }
                else
                {
                    _rows = dgv.Rows.Count;
                }
                var _result = DialogResult.No;
                if (_rows > 0)
                {
                    if (!skipDialogs)
                    {
                        // Nothing has changed yet at this point, so declining returns false with
                        // no row touched; the finally block still re-enables the controls.
                        _result = cMessageBox.Show(cResourceManager.LoadString("strIfProceedScanningNotRevertable"),
                                                    cGlobal.GetProductName(), 
                                                   cMessageBox.CMButtons.YesNo, 
                                                   cMessageBox.CMIcon.Question);
                        if (_result != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                    ControlExtensions.UIThread(this, () => { this.ClearLastRun4(); });
                    // The handler is detached while the box is unchecked so that setting Checked
                    // to false here does not run cbSelectAll_CheckedChanged, and is attached again
                    // afterwards.
                    ControlExtensions.UIThread(this, () => { this.cbxSelectAll.CheckedChanged -= this.cbSelectAll_CheckedChanged; });
                    Application.DoEvents();
                    ControlExtensions.UIThread(this, () => { this.cbxSelectAll.Checked = false; });
                    _type = new cPersonalInformationType();
                    ControlExtensions.UIThread(this, () => { this.cbxSelectAll.CheckedChanged += this.cbSelectAll_CheckedChanged; });
                    System.Collections.IDictionaryEnumerator enumerator;
                    // Every selected key is mapped to its row object before any row is removed,
                    // because removals shift later indexes; with keys 2 and 5, removing row 2
                    // moves the old row 5 to index 4, but the stored reference still points at the
                    // right row.
                    Hashtable _selectedRows = new Hashtable();
                    System.Collections.IDictionaryEnumerator _preEnumerator = tab.GetSelectedRows().GetEnumerator();
                    while (_preEnumerator.MoveNext())
                    {
                        _selectedRows[_preEnumerator.Key] = dgv.Rows[Convert.ToInt32(_preEnumerator.Key)];
                    }
                    enumerator = tab.GetSelectedRows().GetEnumerator();
                    // row holds the current key as an index; i counts rows removed so far and
                    // drives the quarantine display and the progress bar.
                    int row = 0;
                    int i = 0;

                    while (enumerator.MoveNext())
                    {
                        // Pumps messages between rows so the UI stays responsive; the stop and
                        // cancel flags are then read at the next check.
                        Application.DoEvents();
                        if (this._StopAfterFoundOnePersonalInformation)
                        {
                            this._cancel = true;
                            return true;
                        }
                        else if (this._cancel)
                        {
                            return true;
                        }
                        bool _b = false;
                        // The enumerator key is taken as a row index into dgv; the row object for
                        // it was resolved against the grid as it stood when the selection was collected.
                        row = Convert.ToInt32(enumerator.Key);
                        DataGridViewRow _row;
                        _row = (DataGridViewRow)_selectedRows[enumerator.Key];
                        // Cell 0 holds the tick box; a false or null value (Convert.ToBoolean
                        // gives false for null) leaves the row untouched.
                        _b = Convert.ToBoolean(_row.Cells[0].Value);
                        if (_b)
                        {
                            string _val1 = string.Empty;
                            string _val2 = string.Empty;
                            string _val3 = string.Empty;

                            if (this._StopAfterFoundOnePersonalInformation)
                            {
                                this._cancel = true;
                                return true;
                            }
                            else if (this._cancel)
                            {
                                return true;
                            }
                            else
                            {
                                // Marks that at least one ticked row was reached, which later
                                // selects the grid refresh path instead of the plain no-results
                                // message.
                                _restart = true;
                                _skyp = false;
                                _val = string.Empty;
                                _val1 = string.Empty;
                                _val2 = string.Empty;
                                _val3 = string.Empty;

                                _type.Load(true);


                                // Modes 0, 1 and 8 read the "Value" column with type text "Value";
                                // modes 2 to 5 read cell 2 as value and cell 1 as type text; modes
                                // 6 and 7 choose between those layouts by which tab button is
                                // checked.
                                if (mode == 0) // PD
                                {
                                    _val = Convert.ToString(_row.Cells["Value"].Value);
                                    _val1 = "Value";
                                    _val3 = "";
                                    _val2 = "-";
                                    if (string.IsNullOrEmpty(_val))
                                    {
                                        _skyp = true;
                                    }
                                    else _skyp = false;
                                }
                                else if (mode == 1)  //EMAIL
                                {
                                    _val = Convert.ToString(_row.Cells["Value"].Value);
                                    _val2 = "-";
                                    _val1 = "Value";
                                    _val3 = "";
                                    if (string.IsNullOrEmpty(_val))
                                    {
                                        _skyp = true;
                                    }
                                }
                                else if (mode == 8)  //PNL
                                {
                                    _val = Convert.ToString(_row.Cells["Value"].Value);
                                    _val2 = "-";
                                    _val1 = "Value";
                                    _val3 = "";
                                    if (string.IsNullOrEmpty(_val))
                                    {
                                        _skyp = true;
                                    }
                                }
                                else if (mode == 2)  //CC
                                {
                                    _val = Convert.ToString(_row.Cells[2].Value);
                                    _val1 = Convert.ToString(_row.Cells[1].Value);
                                    _val2 = "-";
                                    _val3 = "";
                                }
                                else if (mode == 3) //Card
                                {
                                    _val = Convert.ToString(_row.Cells[2].Value);
                                    _val1 = Convert.ToString(_row.Cells[1].Value);
                                    _val2 = "-";
                                    _val3 = "";
                                }
                                else if (mode == 4) //Iban
                                {
                                    _val = Convert.ToString(_row.Cells[2].Value);
                                    _val1 = Convert.ToString(_row.Cells[1].Value);
                                    _val2 = "-";
                                    _val3 = "";
                                }
                                else if (mode == 5) //IP
                                {
                                    _val = Convert.ToString(_row.Cells[2].Value);
                                    _val1 = Convert.ToString(_row.Cells[1].Value);
                                    _val2 = "-";
                                    _val3 = "";
                                }
                                else if (mode == 6) //BP  Birthdate
                                {
                                    if ((this.btnTabInfoScreen.Checked) == true)
                                    {
                                        _val = Convert.ToString(_row.Cells[2].Value);
                                        _val1 = "General";
                                        _val2 = "";
                                        _val3 = "";
                                        if (string.IsNullOrEmpty(_val))
                                        {
                                            _skyp = true;
                                        }
                                    }
                                    else
                                    {
                                        _val = Convert.ToString(_row.Cells["Value"].Value);
                                        _val1 = "Value";
                                        _val2 = "-";
                                        _val3 = "";
                                        if (string.IsNullOrEmpty(_val))
                                        {
                                            _skyp = true;
                                        }
                                    }
                                }
                                else if (mode == 7)  //General
                                {
                                    if ((this.btnTabPersonalData.Checked) == true)
                                    {
                                        _val = Convert.ToString(_row.Cells[2].Value);
                                        _val1 = "General";
                                        _val2 = "";
                                        _val3 = "";
                                        if (string.IsNullOrEmpty(_val))
                                        {
                                            _skyp = true;
                                        }
                                    }
                                    else
                                    {
                                        _val = Convert.ToString(_row.Cells["Value"].Value);
                                        _val1 = "Value";
                                        _val2 = "-";
                                        _val3 = "";
                                        if (string.IsNullOrEmpty(_val))
                                        {
                                            _skyp = true;
                                        }
                                    }
                                }

                                // Only modes other than 0, 1 and 7 get an empty-value check here;
                                // for modes 2 to 5, which set no skip above, an empty cell 2 now
                                // skips the row, and any unlisted mode leaves _val empty and is
                                // always skipped.
                                switch (mode)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        break;
                                    case 7:
                                        break;
                                    default:
                                        if (String.IsNullOrEmpty(_val))
                                        {
                                            _skyp = true;
                                        }
                                        break;
                                }

                                if (_skyp == false)
                                {
                                    if (this._StopAfterFoundOnePersonalInformation)
                                    {
                                        this._cancel = true;
                                        return true;
                                    }
                                    else if (this._cancel)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        // The type id is looked up from the type text as read; the
                                        // trimmed text is what is passed on and stored.
                                        int ir_intId = _type.GetPersonalInformationTypeId(_val1);

                                        _val1 = _val1.Trim();
                                        // SaveExcludeData returns 0 when the value is saved or
                                        // already listed and -1 after a logged failure, so only a
                                        // failed save keeps the row in the grid.
                                        int _intSkypForType = this.SaveExcludeData(ir_intId, _val1, _val);

                                        if (this._cancel)
                                        {
                                            return true;
                                        }
                                        else if (_intSkypForType > -1)
                                        {
                                            if (this._StopAfterFoundOnePersonalInformation)
                                            {
                                                this._cancel = true;
                                                return true;
                                            }
                                            else if (this._cancel)
                                            {
                                                return true;
                                            }
                                            else
                                            {
                                                // The row is removed by reference, so later rows
                                                // shifting up does not affect which row is removed.
                                                dgv.Rows.Remove(_row);

                                                if (tab.GetSelectedCount() > 0)
                                                    tab.SetSelectedCount(tab.GetSelectedCount() - 1);
                                                else
                                                    tab.SetSelectedCount(0);

                                                // Modes 0, 1 and 7 leave the type text out of the
                                                // key; others include it. For mode 2 with type text
                                                // "X" and value "abc", the key is "-Xabc" followed
                                                // by CRLF; for mode 0 with value "abc" it is "-abc"
                                                // followed by CRLF.
                                                string _indx = string.Empty;
                                                if (mode == 0 || mode == 1 || mode == 7)
                                                {
                                                    _indx = _val2 + _val3 + _val + Microsoft.VisualBasic.ControlChars.CrLf;
                                                }
                                                else
                                                {
                                                    _indx = _val2 + _val1 + _val3 + _val + Microsoft.VisualBasic.ControlChars.CrLf;
                                                }
                                                try
                                                {
                                                    // ContainsKey keeps a repeated key from throwing;
                                                    // any other error from Add is caught and ignored so
                                                    // the row count and display still advance.
                                                    if (!_htResult.ContainsKey(_indx))
                                                    {
                                                        _htResult.Add(_indx, _val1);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }

                                                this._blnNoResultFound = true;
                                                i = i + 1;
                                                // The count passed here is the number of rows
                                                // removed so far in this run, not the loop position.
                                                ControlExtensions.UIThread(this, () => { DisplayToQuarantine(i); });
                                                ControlExtensions.UIThread(this, () => { ClearLastRun5(); });
                                                ControlExtensions.UIThread(this, () => { progressBar1.Value = i; });

                                                if (this._StopAfterFoundOnePersonalInformation)
                                                {
                                                    this._cancel = true;
                                                    return true;
                                                }
                                                else if (this._cancel)
                                                {
                                                    return true;
                                                }

                                                Application.DoEvents();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (this._StopAfterFoundOnePersonalInformation)
                        {
                            this._cancel = true;
                            return true;
                        }
                        else if (this._cancel)
                        {
                            return true;
                        }
                        // Each visited row object is disposed, whether it was removed or left in
                        // the grid.
                        _row.Dispose();
                    } //end while
                }
                Application.DoEvents();
                // Fills the bar to the row count from the start of the run, so it ends full even
                // when fewer rows were removed.
                if (!this._cancel)
                {
                    progressBar1.Value = _rows;
                }
                // Select-all is unchecked and the scan controls enabled again once the loop has
                // finished normally.
                ControlExtensions.UIThread(this, () => { this.cbxSelectAll.Checked = false; });
                ControlExtensions.UIThread(this, () => { this.cbxSelectAll.Enabled = true; });
                ControlExtensions.UIThread(this, () => { this.btnScan_Search.Enabled = true; });

                // Grid refresh and messages happen only when dialogs are not skipped; with
                // skipDialogs the run ends without touching the grids.
                if (!skipDialogs)
                {
                    if (_restart)
                    {
                        if (_dgvPD != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvPD); });
                            ControlExtensions.UIThread(this, () => { _dgvPD.ReadOnly = false; });
                        }
                        if (_dgvEmail != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvEmail); });
                            ControlExtensions.UIThread(this, () => { _dgvEmail.ReadOnly = false; });
                        }
                        if (_dgvUrl != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvUrl); });
                            ControlExtensions.UIThread(this, () => { _dgvUrl.ReadOnly = false; });
                        }
                        if (_dgvIban != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvIban); });
                            ControlExtensions.UIThread(this, () => { _dgvIban.ReadOnly = false; });
                        }
                        if (_dgvCC != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvCC); });
                            ControlExtensions.UIThread(this, () => { _dgvCC.ReadOnly = false; });
                        }
                        if (_dgvCard != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvCard); });
                            ControlExtensions.UIThread(this, () => { _dgvCard.ReadOnly = false; });
                        }
                        if (_dgvIP != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvIP); });
                            ControlExtensions.UIThread(this, () => { _dgvIP.ReadOnly = false; });
                        }
                        if (_dgvPNL != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvPNL); });
                            ControlExtensions.UIThread(this, () => { _dgvPNL.ReadOnly = false; });
                        }
                        if (_dgvHD != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvHD); });
                            ControlExtensions.UIThread(this, () => { _dgvHD.ReadOnly = false; });
                        }
                        if (_dgvBP != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvBP); });
                            ControlExtensions.UIThread(this, () => { _dgvBP.ReadOnly = false; });
                        }
                        if (_dgvCP != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvCP); });
                            ControlExtensions.UIThread(this, () => { _dgvCP.ReadOnly = false; });
                        }
                        if (_dgvOther != null)
                        {
                            ControlExtensions.UIThread(this, () => { this.UpdateDGVreadOnlyCells(ref _dgvOther); });
                            ControlExtensions.UIThread(this, () => { _dgvOther.ReadOnly = false; });
                        }

                        // _skyp holds the result for the last ticked row only; for example, two
                        // ticked rows that are both empty give _skyp true and no removal, so the
                        // message appears, while a last row that had a value but failed to save
                        // shows nothing.
                        if (_skyp && !this._blnNoResultFound)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("strNoResults"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }
                    else
                    {
                        // Reached when no ticked row was processed, such as an empty selection or
                        // rows whose tick box is off.
                        cMessageBox.Show(cResourceManager.LoadString("strNoResults"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                }
                Application.DoEvents();

                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the run with false after logging its message; rows already
                // removed stay removed and their values stay saved.
                this._log.WriteLog("strScanFailed", ex.Message);
                return false;
            }
            finally
            {
                _harvestName = null;
                _search = null;
                _options = null;
                _common = null;
                _type = null;
                _skyp = false;
                _objOutlook = null;
                ControlExtensions.UIThread(this, () => { this.cbxSelectAll.Enabled = true; });
                ControlExtensions.UIThread(this, () => { this.btnScan_Search.Enabled = true; });

            }



        }


        #endregion

        #region Public Functions


        /// <summary>
        /// Loads a fresh exclusion list on every call, adds the trimmed value under intTypeId and
        /// saves it unless it is already present; returns 0 for both saved and already-present
        /// values and -1 after logging an exception.
        /// </summary>
        public int SaveExcludeData(int intTypeId, string strType, string strValue)
        {
            try
            {
                ElreTia.cExclusionList _exclusion;

                // Trimming first means the existence check and the stored value both use the
                // trimmed text, so " abc " and "abc" count as the same entry.
                strValue = strValue.Trim();
                _exclusion = new ElreTia.cExclusionList();
                _exclusion.Load();

                if (!_exclusion.IsValueExist(strValue))
                {
                    // The type text is compared case-insensitively with the localized "strUrl"
                    // string, so only URL entries get the scheme-insensitive check.
                    if (strType.ToLower() == cResourceManager.LoadString("strUrl").ToLower())
                    {
                        string _inputStr = Regex.Replace(strValue, @"^\w+://", string.Empty);
                        foreach (DataRow _dr in _exclusion.ExclusionTable.Rows)
                        {
                            string _val = Convert.ToString(_dr["txt"]);
                            _val = Regex.Replace(_val, @"^\w+://", string.Empty);
                            if (_val == _inputStr)
                            {
                                return 0;
                            }
                        }
                    }
                    // Each call saves the list on its own, so a scan that removes many rows saves
                    // once per row.
                    _exclusion.AddValues(intTypeId, strValue);
                    _exclusion.Save();
                }
                _exclusion = null;
                return 0;
            }
            catch (Exception ex)
            {
                _log.WriteLog("strSaveExcludeData", ex.Message);
                return -1;
            }
        }

        #endregion
    }

}
