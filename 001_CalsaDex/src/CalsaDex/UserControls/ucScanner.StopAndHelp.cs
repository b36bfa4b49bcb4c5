/*
 * Handles a stop request on the scanner control, picks help text by index, and counts checked rows
 * in a set of grids. On a stop click the handler hides each of nine indicators that is visible,
 * pauses the worker with SuspendWorker, and asks for confirmation with a message chosen by
 * eAIPAction. Declining resumes the worker and shows again only the indicators it hid. Confirming
 * sets StopRequested and m_StopScan and sets Stop on each checked, non-null source object, then
 * resumes the worker so it runs on with the flags already set. GetHelpMessage and
 * GetCheckedRowCount map an index to a localized string or a count string, and give the empty
 * string for an unmapped index or on failure.
 */
using System;
using System.Linq;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElreTia;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using CalsaDex;
using CalsaDex.lang;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using CalsaDex.UserControls;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Pauses work while the user confirms, so the worker does not advance during the dialog.
        /// An exception at any step is only logged, and the catch block does not resume the worker
        /// or restore the indicators.
        /// </summary>
        private void iBtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The image becomes progress_stop before anything else, and both branches below
                // set it to scanprog5.
                RVrG0cgsN3y.Image = Resources.progress_stop;
                // All nine flags start false through the shared copy. Each records whether its
                // indicator was visible before hiding, so a declined stop shows again only those
                // that were hidden here.
                bool flag = false;
                bool flag2 = flag;
                bool flag3 = flag;
                bool flag4 = flag;
                bool flag5 = flag;
                bool flag6 = flag;
                bool flag7 = flag;
                bool flag8 = flag;
                bool flag9 = flag;
                bool flag10 = flag;
                if (ieIcon.Visible)
                {
                    ShowHideImage(ieIcon, false);
                    flag10 = true;
                }
                if (firefoxIcon.Visible)
                {
                    ShowHideImage(firefoxIcon, false);
                    flag9 = true;
                }
                if (LJtGhzYfr7E.Visible)
                {
                    ShowHideImage(LJtGhzYfr7E, false);
                    flag8 = true;
                }
                if (TYtG0ujY25s.Visible)
                {
                    ShowHideImage(TYtG0ujY25s, false);
                    flag7 = true;
                }
                if (picGrabing.Visible)
                {
                    ShowHideImage(picGrabing, false);
                    flag6 = true;
                }
                if (wtoGhjts5nk.Visible)
                {
                    ShowHideImage(wtoGhjts5nk, false);
                    flag5 = true;
                }
                if (VipGh8jGqcu.Visible)
                {
                    ShowHideImage(VipGh8jGqcu, false);
                    flag4 = true;
                }
                if (fileSystemResultIndicator.Visible)
                {
                    ShowHideImage(fileSystemResultIndicator, false);
                    flag3 = true;
                }
                if (LJ8GhfLRYIA.Visible)
                {
                    ShowHideImage(LJ8GhfLRYIA, false);
                    flag2 = true;
                }
                // The worker is suspended before the dialog and resumed on both branches below,
                // and diJG0BmCQ6f is disabled for the same span.
                SuspendWorker();
                diJG0BmCQ6f.Enabled = false;
                string text = string.Empty;
                // The prompt depends on eAIPAction: Exclude, ShredWithSecurity and Shred each have
                // their own key, and any other value falls back to a fourth key.
                if (eAIPAction == AIPAction.Exclude)
                {
                    text = lang.cResourceManager.LoadString("checkfolderis12969");
                }
                else if (eAIPAction == AIPAction.ShredWithSecurity)
                {
                    text = lang.cResourceManager.LoadString("pscri817");
                }
                else
                {
                    // The ternary covers what is left: Shred gets its key and every other value
                    // gets the default key.
                    text = ((eAIPAction != AIPAction.Shred) ? lang.cResourceManager.LoadString("scripkws5307") : lang.cResourceManager.LoadString("sbp9249"));
                }
                // Any result other than DialogResult.Yes counts as declining and takes the restore
                // path.
                if (cMessageBox.Show(text, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) != DialogResult.Yes)
                {
                    ResumeWorker();
                    diJG0BmCQ6f.Enabled = true;
                    RVrG0cgsN3y.Image = Resources.scanprog5;
                    // Each indicator is shown again only if it was hidden above and is not already
                    // visible, which avoids showing it twice.
                    if (!ieIcon.Visible && flag10)
                    {
                        ShowHideImage(ieIcon, true);
                    }
                    if (!firefoxIcon.Visible && flag9)
                    {
                        ShowHideImage(firefoxIcon, true);
                    }
                    if (!LJtGhzYfr7E.Visible && flag8)
                    {
                        ShowHideImage(LJtGhzYfr7E, true);
                    }
                    if (!TYtG0ujY25s.Visible && flag7)
                    {
                        ShowHideImage(TYtG0ujY25s, true);
                    }
                    if (!picGrabing.Visible && flag6)
                    {
                        ShowHideImage(picGrabing, true);
                    }
                    if (!wtoGhjts5nk.Visible && flag5)
                    {
                        ShowHideImage(wtoGhjts5nk, true);
                    }
                    if (!VipGh8jGqcu.Visible && flag4)
                    {
                        ShowHideImage(VipGh8jGqcu, true);
                    }
                    if (!fileSystemResultIndicator.Visible && flag3)
                    {
                        ShowHideImage(fileSystemResultIndicator, true);
                    }
                    if (!LJ8GhfLRYIA.Visible && flag2)
                    {
                        ShowHideImage(LJ8GhfLRYIA, true);
                    }
                }
                else
                {
                    // On a confirmed stop both StopRequested and m_StopScan are set, and
                    // ResumeWorker comes last so the worker wakes with the flags already set.
                    StopRequested = true;
                    RVrG0cgsN3y.Image = Resources.scanprog5;
                    QthG0mDJkGc.Enabled = false;
                    // A source's Stop flag is set only when its result button is checked and its
                    // object exists. An unchecked or null source is left untouched, so with
                    // nothing checked only the two shared flags change.
                    if (btnIEResult.Checked && internetExplorer != null)
                    {
                        internetExplorer.Stop = true;
                    }
                    if (btnFirefoxResult.Checked && fireFox != null)
                    {
                        fireFox.Stop = true;
                    }
                    if (btnChromeResult.Checked && googleChrome != null)
                    {
                        googleChrome.Stop = true;
                    }
                    if (btnOperaResult.Checked && m_Opera != null)
                    {
                        m_Opera.Stop = true;
                    }
                    if (btnMSOutlookResult.Checked && outlook != null)
                    {
                        outlook.Stop = true;
                    }
                    if (btnFileSystemResult.Checked && fileSystem != null)
                    {
                        fileSystem.Stop = true;
                    }
                    if (btnRegistryResult.Checked && registry != null)
                    {
                        registry.Stop = true;
                    }
                    m_StopScan = true;
                    ResumeWorker();
                }
            }
            catch (Exception ex)
            {
                // The log entry carries only the handler name and the exception message.
                this.logger.WriteLog("iBtnStop_Click", ex.Message);
            }
        }

        /// <summary>
        /// StopRequested only wraps m_StopRequested and adds no locking or checks.
        /// </summary>
        private bool StopRequested
        {
            get
            {
                return m_StopRequested;
            }
            set
            {
                m_StopRequested = value;
            }
        }

        /// <summary>
        /// Maps an index to a localized help string. Indices outside 0 to 7 fall through the switch
        /// and give the empty string, and a lookup that throws is logged and also gives the empty
        /// string.
        /// </summary>
        private string GetHelpMessage(int index)
        {
            string text = string.Empty;
            try
            {
                switch (index)
                {
                    case 0:
                        // Index 0 uses the key with the _final suffix only when the OS major
                        // version is exactly 10. For example, major 10 gives the suffixed key and
                        // major 6 gives the plain key.
                        if (Environment.OSVersion.Version.Major == 10)
                        {
                            text = lang.cResourceManager.LoadString("windows10" + "_final");
                            break;
                        }
                        text = lang.cResourceManager.LoadString("windows10");
                        break;
                    case 1:
                        text = lang.cResourceManager.LoadString("x1_final");
                        break;
                    case 2:
                        // Index 2 works the other way: major versions below 6 get the suffixed
                        // key, while 6 and above get the same key that index 3 uses.
                        if (Environment.OSVersion.Version.Major < 6)
                        {
                            text = lang.cResourceManager.LoadString("p8runucnp9n0mplkj" + "_final");
                            break;
                        }
                        text = lang.cResourceManager.LoadString("p8ruaknnumpqrajk");
                        break;
                    case 3:
                        text = lang.cResourceManager.LoadString("p8ruaknnumpqrajk");
                        break;
                    // Indices 4 to 7 pick a fixed key each, with no OS version check.
                    case 4:
                        text = lang.cResourceManager.LoadString("ggjhj6i45t" + "_final");
                        break;
                    case 5:
                        text = lang.cResourceManager.LoadString("jjkblbknbkg5f");
                        break;
                    case 6:
                        text = lang.cResourceManager.LoadString("grjhj65785f54" + "_final");
                        break;
                    case 7:
                        text = lang.cResourceManager.LoadString("ggjhj67j7u54");
                        break;
                }
            }
            catch (Exception ex)
            {
                this.logger.WriteLog("getHelpMessage", ex.Message);
            }
            return text;
        }

        /// <summary>
        /// Returns, as a string, how many rows of the grid chosen by index pass that index's
        /// IsRowChecked predicate. For example, 3 of 10 rows passing gives "3", and an empty grid
        /// gives "0".
        /// </summary>
        private string GetCheckedRowCount(int index)
        {
            string text = string.Empty;
            try
            {
                // Each case pairs one grid with its own predicate. An index outside 0 to 10 leaves
                // the text empty.
                switch (index)
                {
                    case 0:
                        // Cast is needed because the Rows collection is not generic. Where applies
                        // the predicate and Count walks every row, so the cost grows with the row
                        // count.
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView1.Rows), new Func<DataGridViewRow, bool>(IsRowChecked1))).ToString();
                        break;
                    case 1:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView2.Rows), new Func<DataGridViewRow, bool>(IsRowChecked2))).ToString();
                        break;
                    case 2:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView3.Rows), new Func<DataGridViewRow, bool>(IsRowChecked3))).ToString();
                        break;
                    case 3:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView4.Rows), new Func<DataGridViewRow, bool>(IsRowChecked4))).ToString();
                        break;
                    case 4:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView5.Rows), new Func<DataGridViewRow, bool>(IsRowChecked5))).ToString();
                        break;
                    case 5:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView6.Rows), new Func<DataGridViewRow, bool>(IsRowChecked6))).ToString();
                        break;
                    case 6:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView7.Rows), new Func<DataGridViewRow, bool>(IsRowChecked7))).ToString();
                        break;
                    case 7:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView9.Rows), new Func<DataGridViewRow, bool>(IsRowChecked8))).ToString();
                        break;
                    case 8:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView10.Rows), new Func<DataGridViewRow, bool>(IsRowChecked9))).ToString();
                        break;
                    case 9:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView7.Rows), new Func<DataGridViewRow, bool>(IsRowChecked10))).ToString();
                        break;
                    case 10:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(dataGridView8.Rows), new Func<DataGridViewRow, bool>(IsRowChecked11))).ToString();
                        break;
                }
            }
            catch (Exception)
            {
            }
            // An exception in any case is swallowed and gives the empty string, so callers cannot
            // tell a failure from an unmapped index.
            return text;
        }
    }
}
