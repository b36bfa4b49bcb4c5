/*
 * Narrows the scanner's result grids using the filter terms in m_FilterTerms. FilterTabResults
 * picks a tab's grid, reads its bound DataTable on the UI thread and checks the m_isCanceled and
 * m_StopScan flags. It then passes the table to FilterTable, which turns each term into a DataView
 * RowFilter according to the tab and the term's value, and rebinds the narrowed copy with a sort.
 * Helpers delete rows matching a Select expression, set column flags on the first grid, and test
 * for a running process by name. Failures are written to logger rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ElreTia;

using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Applies the scan term filters to the results grid of a tab
        /// </summary>
        /// <param name="tabIndex">Index of the tab whose grid is filtered</param>
        private void FilterTabResults(int tabIndex)
        {
            cDataGridView grid = null;
            DataTable table = null;
            try
            {
                // Tabs 0 to 6 map to dataGridView1 to dataGridView7, while tab 7 maps to
                // dataGridView9; any other index leaves grid null.
                switch (tabIndex)
                {
                    case 0:
                        grid = dataGridView1;
                        break;
                    case 1:
                        grid = dataGridView2;
                        break;
                    case 2:
                        grid = dataGridView3;
                        break;
                    case 3:
                        grid = dataGridView4;
                        break;
                    case 4:
                        grid = dataGridView5;
                        break;
                    case 5:
                        grid = dataGridView6;
                        break;
                    case 6:
                        grid = dataGridView7;
                        break;
                    case 7:
                        grid = dataGridView9;
                        break;
                }

                // The bound table is read through UIThread because the grid belongs to the UI
                // thread. It stays null when the grid is not bound to a DataTable, which skips
                // every filtering block below.
                this.UIThread(delegate
                {
                    table = grid.DataSource as DataTable;
                });

                // A scan that is already canceled leaves the grid untouched, and a pending stop
                // request is turned into a cancel here, so later calls return at the first check.
                if (m_isCanceled)
                    return;

                if (m_StopScan)
                {
                    m_isCanceled = true;
                    return;
                }

                if (m_FilterTerms != null && m_FilterTerms.Count > 0 && table != null && table.Rows.Count > 0)
                {
                    FilterTable(m_FilterTerms, ref table, tabIndex);

                    // FilterTable hands a new table back through ref, so the grid must be rebound
                    // to it; rows are shown with the most occurrences first.
                    this.UIThread(delegate { table.DefaultView.Sort = "SIC_OCCURRENCES desc"; grid.DataSource = table; });
                }

                // Tab 7 goes through FilterTable a second time, on the table already narrowed
                // above, and its sort (associated, then occurrences) replaces the earlier one.
                if (tabIndex == 7)
                {
                    this.UIThread(delegate { grid.Visible = true; });
                    this.UIThread(delegate { grid.ReadOnly = true; });

                    if (m_FilterTerms != null && m_FilterTerms.Count > 0 && table != null && table.Rows.Count > 0)
                    {
                        FilterTable(m_FilterTerms, ref table, tabIndex);

                        this.UIThread(delegate { table.DefaultView.Sort = "SIC_ASSOCIATED desc, SIC_OCCURRENCES desc"; grid.DataSource = table; });
                    }
                }

                // Tab 6 also gets a second FilterTable pass and is sorted by SIC_PASSED,
                // descending.
                if (tabIndex == 6)
                {
                    this.UIThread(delegate { grid.Visible = true; });
                    this.UIThread(delegate { grid.ReadOnly = true; });

                    if (m_FilterTerms != null && m_FilterTerms.Count > 0 && table != null && table.Rows.Count > 0)
                    {
                        FilterTable(m_FilterTerms, ref table, tabIndex);

                        this.UIThread(delegate { table.DefaultView.Sort = "SIC_PASSED desc"; grid.DataSource = table; });
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and not rethrown to the caller.
                logger.WriteLog("Error", ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each applied term sets a RowFilter on the current table's view, and ToTable copies the
        /// matching rows into a new table for the next term. The result holds the rows that pass
        /// every applied filter, whatever order the Hashtable yields its terms in.
        /// </summary>
        private void FilterTable(Hashtable terms, ref DataTable table, int tabIndex)
        {
            IDictionaryEnumerator enumerator = terms.GetEnumerator();
            bool hasFound = false;
            // ContainsValue compares exactly, on untrimmed values. The loop below trims and
            // ignores case, so a value that differs only in case or padding does not count here.
            hasFound = terms.ContainsValue(cResourceManager.LoadString("TERMS_FOUND"));
            bool hasPossible = false;
            hasPossible = terms.ContainsValue(cResourceManager.LoadString("TERMS_POSSIBLE"));

            // Tabs 0, 1 and 8 are filtered only when some term carries the found marker, and tab 7
            // needs a found or possible marker; otherwise the table comes back unchanged.
            switch (tabIndex)
            {
                case 0:
                case 1:
                case 8:
                    if (!hasFound)
                        return;
                    break;
            }

            if (tabIndex == 7 && hasPossible == false && hasFound == false)
                return;

            while (enumerator.MoveNext())
            {
                DataView dv = null;

                try
                {
                    string termValue = enumerator.Value.ToString().Trim();
                    string filterKey = enumerator.Key.ToString().Trim();

                    // On the first pass this is the DefaultView of the caller's table, so that
                    // table keeps the first filter. Later passes work on copies.
                    dv = table.DefaultView;

                    bool isMatch;
                    // For tabs 0, 1 and 8 only found terms apply. Tab 7 takes found or possible
                    // terms, and tabs 2 to 6 take every term.
                    switch (tabIndex)
                    {
                        case 0:
                        case 1:
                        case 8:
                            isMatch = termValue.Equals(cResourceManager.LoadString("TERMS_FOUND"), StringComparison.OrdinalIgnoreCase);
                            break;
                        default:
                            isMatch = !(tabIndex == 7 &&
                                        !termValue.Equals(cResourceManager.LoadString("TERMS_POSSIBLE"), StringComparison.OrdinalIgnoreCase) &&
                                        !termValue.Equals(cResourceManager.LoadString("TERMS_FOUND"), StringComparison.OrdinalIgnoreCase));
                            break;
                    }

                    if (isMatch)
                    {
                        // A plain term (neither marker) on tabs 2 to 6 is used directly as the
                        // filter expression.
                        if (tabIndex > 1 && tabIndex != 7 &&
                            !termValue.Equals(cResourceManager.LoadString("TERMS_FOUND"), StringComparison.OrdinalIgnoreCase) &&
                            !termValue.Equals(cResourceManager.LoadString("TERMS_POSSIBLE"), StringComparison.OrdinalIgnoreCase))
                        {
                            dv.RowFilter = filterKey;
                        }
                        else if ((tabIndex <= 1 || tabIndex == 7) &&
                                 (termValue.Equals(cResourceManager.LoadString("TERMS_FOUND"), StringComparison.OrdinalIgnoreCase) ||
                                  termValue.Equals(cResourceManager.LoadString("TERMS_POSSIBLE"), StringComparison.OrdinalIgnoreCase)))
                        {
                            // Possible terms reach this point only on tab 7, and they are applied
                            // only if the table has a column named by the possible marker.
                            if (termValue.Equals(cResourceManager.LoadString("TERMS_POSSIBLE"), StringComparison.OrdinalIgnoreCase))
                            {
                                if (table.Columns.Contains(cResourceManager.LoadString("TERMS_POSSIBLE")))
                                {
                                    // Substring(0, 4) throws when the key is shorter than four
                                    // characters; the exception is logged and this term is
                                    // skipped. A key starting with the column prefix becomes a
                                    // negated filter; any other key is applied as it is.
                                    string prefix = filterKey.Substring(0, 4);

                                    if (!prefix.Equals("SIC_", StringComparison.OrdinalIgnoreCase))
                                    {
                                        dv.RowFilter = filterKey;
                                    }
                                    else
                                    {
                                        string notFilter = "NOT SIC_COLUMN_PASSED FILTER_EQUALS";
                                        string remainder = string.Empty;
                                        string newFilter = string.Empty;

                                        // The remainder is the text after the last quote. Example:
                                        // "SIC_A = 'x' AND B" has its last quote at index 10,
                                        // giving " AND B", so the filter becomes the fixed negated
                                        // prefix followed by " AND B". A key without a quote makes
                                        // Substring throw, and the term is skipped.
                                        remainder = filterKey.Substring(filterKey.LastIndexOf("'"), filterKey.Length - filterKey.LastIndexOf("'")).Replace("'", "");
                                        newFilter = notFilter + remainder;
                                        dv.RowFilter = newFilter;
                                    }
                                }
                            }
                            else
                            {
                                // Found terms on tabs 0, 1 and 7 use the same prefix test and
                                // rewrite, without the column check.
                                string prefix = filterKey.Substring(0, 4);

                                if (!prefix.Equals("SIC_", StringComparison.OrdinalIgnoreCase))
                                {
                                    dv.RowFilter = filterKey;
                                }
                                else
                                {
                                    string notFilter = "NOT SIC_COLUMN_PASSED FILTER_EQUALS";
                                    string remainder = string.Empty;
                                    string newFilter = string.Empty;

                                    remainder = filterKey.Substring(filterKey.LastIndexOf("'"), filterKey.Length - filterKey.LastIndexOf("'")).Replace("'", "");
                                    newFilter = notFilter + remainder;
                                    dv.RowFilter = newFilter;
                                }
                            }
                        }
                        else
                        {
                            // Reached by found or possible terms on tabs 2 to 6 and by found terms
                            // on tab 8. Example: key "X HIERARCHY_AND Y" with value V becomes the
                            // fixed prefix + V + "'" + " Y". A key without HIERARCHY_AND makes
                            // Substring throw, and the term is skipped.
                            string notFilter = "NOT SIC_COLUMN_PASSED FILTER_EQUALS";
                            string separator = "'";
                            string remainder = string.Empty;

                            remainder = filterKey.Substring(filterKey.LastIndexOf("HIERARCHY_AND"), filterKey.Length - filterKey.LastIndexOf("HIERARCHY_AND")).Replace("HIERARCHY_AND", "");
                            filterKey = notFilter + termValue + separator + remainder;
                            dv.RowFilter = filterKey;
                        }
                    }

                    // This runs even when isMatch is false, when it simply copies the current
                    // rows.
                    table = dv.ToTable();
                }
                catch (Exception ex)
                {
                    // A bad filter expression or key format only skips this term, and the table
                    // keeps the rows from earlier terms.
                    logger.WriteLog("TERMS_NOT_FOUND", ex.Message);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Deletes every row matching the Select expression and adds one to removedCount per row.
        /// Select returns a separate array, so removing rows while looping over it is allowed. An
        /// invalid expression is logged and leaves the table and count unchanged.
        /// </summary>
        private void RemoveMatchingRows(DataTable table, string filter, ref int removedCount)
        {
            try
            {
                DataRow[] rows = table.Select(filter);

                if (rows != null && rows.Length > 0)
                    foreach (DataRow dr in rows)
                    {
                        table.Rows.Remove(dr);
                        removedCount += 1;
                    }
            }
            catch (Exception ex)
            {
                logger.WriteLog("BUG_REPORT", ex.Message);
            }
        }

        /// <summary>
        /// Does the same as RemoveMatchingRows, but failures are logged under the WARNING category.
        /// </summary>
        private void PurgeMatchingRows(DataTable table, string filter, ref int removedCount)
        {
            try
            {
                DataRow[] rows = table.Select(filter);

                if (rows != null && rows.Length > 0)
                    foreach (DataRow dr in rows)
                    {
                        table.Rows.Remove(dr);
                        removedCount += 1;
                    }
            }
            catch (Exception ex)
            {
                logger.WriteLog("WARNING", ex.Message);
            }
        }

        /// <summary>
        /// Set read-only and visibility flags for the columns of the first tab DatagridView
        /// </summary>
        /// <param name="item">Item the flags are applied for; nothing is changed when it is null</param>
        private void SetGridColumnFlags(cDataGridViewCheckBoxHeaderCell item)
        {
            try
            {
                // Only whether item is null matters; none of its members are read.
                if (item != null)
                {
                    this.UIThread(delegate { dataGridView1.Columns[cResourceManager.LoadString("SIC_COLUMN_ALLOWED")].ReadOnly = true; });
                    this.UIThread(delegate { dataGridView1.Columns[cResourceManager.LoadString("SIC_COLUMN_FILTERED")].Visible = true; });
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Debug", ex.Message);
            }
        }

        /// <summary>
        /// Returns true when at least one local process has the given name
        /// (Process.GetProcessesByName expects the name without an extension). If the lookup fails,
        /// the error is logged and false is returned.
        /// </summary>
        private bool IsProcessRunning(string sProcessName)
        {
            bool isRunning = false;

            try
            {
                System.Diagnostics.Process[] processName = System.Diagnostics.Process.GetProcessesByName(sProcessName);
                if (processName.Length > 0)
                    isRunning = true;
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error", ex.Message);
            }

            return isRunning;
        }
    }
}
