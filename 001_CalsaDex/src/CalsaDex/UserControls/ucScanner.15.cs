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
using VNraKUGj81yW3FBhml0D;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        private void iBtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                RVrG0cgsN3y.Image = Resources.progress_stop;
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
                if (d33G0GcAeV0.Visible)
                {
                    aLnGcPNPy2h(d33G0GcAeV0, status: false);
                    flag10 = true;
                }
                if (WlCG0AlfFip.Visible)
                {
                    aLnGcPNPy2h(WlCG0AlfFip, status: false);
                    flag9 = true;
                }
                if (LJtGhzYfr7E.Visible)
                {
                    aLnGcPNPy2h(LJtGhzYfr7E, status: false);
                    flag8 = true;
                }
                if (TYtG0ujY25s.Visible)
                {
                    aLnGcPNPy2h(TYtG0ujY25s, status: false);
                    flag7 = true;
                }
                if (UjDG0oUk4Qx.Visible)
                {
                    aLnGcPNPy2h(UjDG0oUk4Qx, status: false);
                    flag6 = true;
                }
                if (wtoGhjts5nk.Visible)
                {
                    aLnGcPNPy2h(wtoGhjts5nk, status: false);
                    flag5 = true;
                }
                if (VipGh8jGqcu.Visible)
                {
                    aLnGcPNPy2h(VipGh8jGqcu, status: false);
                    flag4 = true;
                }
                if (x7KGh3o1mOx.Visible)
                {
                    aLnGcPNPy2h(x7KGh3o1mOx, status: false);
                    flag3 = true;
                }
                if (LJ8GhfLRYIA.Visible)
                {
                    aLnGcPNPy2h(LJ8GhfLRYIA, status: false);
                    flag2 = true;
                }
                // Only the panels that were visible when Stop was pressed have their flag set, so
                // on "No" exactly those panels are shown again and hidden ones stay hidden.
                oa3GZD42Ct0();
                diJG0BmCQ6f.Enabled = false;
                // The confirmation text depends on the current action (Exclude, ShredWithSecurity,
                // Shred, or anything else), so the user is told what stopping would interrupt.
                string text = string.Empty;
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
                    text = ((eAIPAction != AIPAction.Shred) ? lang.cResourceManager.LoadString("scripkws5307") : lang.cResourceManager.LoadString("sbp9249"));
                }
                // Any answer other than Yes, including closing the box, is treated as No and
                // undoes the changes made above.
                if (cMessageBox.Show(text, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) != DialogResult.Yes)
                {
                    // Cancelled: the button, the progress image and each panel hidden above are
                    // put back, so the scan carries on as if Stop was never pressed.
                    AHvGZVLBi44();
                    diJG0BmCQ6f.Enabled = true;
                    RVrG0cgsN3y.Image = Resources.scanprog5;
                    // The Visible check skips a panel that is already showing, so aLnGcPNPy2h is
                    // not called a second time for it.
                    if (!d33G0GcAeV0.Visible && flag10)
                    {
                        aLnGcPNPy2h(d33G0GcAeV0, status: true);
                    }
                    if (!WlCG0AlfFip.Visible && flag9)
                    {
                        aLnGcPNPy2h(WlCG0AlfFip, status: true);
                    }
                    if (!LJtGhzYfr7E.Visible && flag8)
                    {
                        aLnGcPNPy2h(LJtGhzYfr7E, status: true);
                    }
                    if (!TYtG0ujY25s.Visible && flag7)
                    {
                        aLnGcPNPy2h(TYtG0ujY25s, status: true);
                    }
                    if (!UjDG0oUk4Qx.Visible && flag6)
                    {
                        aLnGcPNPy2h(UjDG0oUk4Qx, status: true);
                    }
                    if (!wtoGhjts5nk.Visible && flag5)
                    {
                        aLnGcPNPy2h(wtoGhjts5nk, status: true);
                    }
                    if (!VipGh8jGqcu.Visible && flag4)
                    {
                        aLnGcPNPy2h(VipGh8jGqcu, status: true);
                    }
                    if (!x7KGh3o1mOx.Visible && flag3)
                    {
                        aLnGcPNPy2h(x7KGh3o1mOx, status: true);
                    }
                    if (!LJ8GhfLRYIA.Visible && flag2)
                    {
                        aLnGcPNPy2h(LJ8GhfLRYIA, status: true);
                    }
                }
                else
                {
                    // Confirmed: StopRequested is set before any worker gets its Stop flag, so
                    // code that reads it during the stop already sees the request.
                    StopRequested = true;
                    RVrG0cgsN3y.Image = Resources.scanprog5;
                    QthG0mDJkGc.Enabled = false;
                    // A worker is told to stop only if its result button is checked and the worker
                    // object exists; a null worker means that area was never started and is
                    // skipped.
                    if (btnIEResult.Checked && C37G0HLVFJy != null)
                    {
                        C37G0HLVFJy.Stop = true;
                    }
                    if (btnFirefoxResult.Checked && wtqG0r6RMoW != null)
                    {
                        wtqG0r6RMoW.Stop = true;
                    }
                    if (btnChromeResult.Checked && Ej4G0jRZI3Q != null)
                    {
                        Ej4G0jRZI3Q.Stop = true;
                    }
                    if (btnOperaResult.Checked && CjWGMAV0TVg != null)
                    {
                        CjWGMAV0TVg.Stop = true;
                    }
                    if (btnMSOutlookResult.Checked && KRiG0qgxg2E != null)
                    {
                        KRiG0qgxg2E.Stop = true;
                    }
                    if (btnFileSystemResult.Checked && jZuG039ry8b != null)
                    {
                        jZuG039ry8b.Stop = true;
                    }
                    if (btnRegistryResult.Checked && wPOG084VYUv != null)
                    {
                        wPOG084VYUv.Stop = true;
                    }
                    // This flag is set only after every worker has been signalled, just before
                    // AHvGZVLBi44 runs on the confirm path.
                    XxKGMB1FoSd = true;
                    AHvGZVLBi44();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, so a click never crashes the form; the
                // panels may then be left hidden and the button disabled.
                this.A0KGMw837gq.WriteLog("iBtnStop_Click", ex.Message);
            }
        }

        /// <summary>
        /// StopRequested only wraps EIhGM503HIr and adds no locking or checks.
        /// </summary>
        private bool StopRequested
        {
            get
            {
                bool result = EIhGM503HIr;
                return result;
            }
            set
            {
                EIhGM503HIr = value;
            }
        }

        /// <summary>
        /// Returns the help text for scan area index 0 to 7; any other index, or a failed load,
        /// returns an empty string.
        /// </summary>
        private string GetHelpMessage(int index)
        {
            string text = string.Empty;
            try
            {
                switch (index)
                {
                    case 0:
                        // Major version 10 gets the "_final" text; every other Windows version
                        // gets the plain key.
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
                        // Major versions below 6 get a separate text; 6 and above share the key
                        // used for index 3, so both areas show the same help there.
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
                // A failed lookup is logged and the empty string is still returned.
                this.A0KGMw837gq.WriteLog("getHelpMessage", ex.Message);
            }
            return text;
        }

        /// <summary>
        /// Returns the number of checked rows in one area's grid, as text such as "3"; index 0 to
        /// 10, anything else gives an empty string.
        /// </summary>
        private string GetCheckedRowCount(int index)
        {
            string text = string.Empty;
            try
            {
                switch (index)
                {
                    case 0:
                        // Rows is cast to DataGridViewRow so LINQ can run on it; each case pairs
                        // one grid with its own predicate, and that predicate decides what
                        // "checked" means for that grid.
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(Gr5GhhhvULQ.Rows), new Func<DataGridViewRow, bool>(zfAGY9upU1E))).ToString();
                        break;
                    case 1:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(W8ZGhsWwYbs.Rows), new Func<DataGridViewRow, bool>(htMGYLph92d))).ToString();
                        break;
                    case 2:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(zUXGhgY3fFK.Rows), new Func<DataGridViewRow, bool>(D5iGYDHHMkj))).ToString();
                        break;
                    case 3:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(RjPGhap8KUE.Rows), new Func<DataGridViewRow, bool>(qMAGYVi5vbW))).ToString();
                        break;
                    case 4:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(ymnGhdO1DBL.Rows), new Func<DataGridViewRow, bool>(UWFGYRvm0UY))).ToString();
                        break;
                    case 5:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(KfSGhFrAGE0.Rows), new Func<DataGridViewRow, bool>(vboGYSyrfBc))).ToString();
                        break;
                    case 6:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(pDcG0VIijA9.Rows), new Func<DataGridViewRow, bool>(br9GY1ErtWi))).ToString();
                        break;
                    case 7:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(sYVGh1YX5k0.Rows), new Func<DataGridViewRow, bool>(hywGYNUZxkn))).ToString();
                        break;
                    case 8:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(hQ6GhSFjR18.Rows), new Func<DataGridViewRow, bool>(UAIGYIPcCA0))).ToString();
                        break;
                    case 9:
                        // Index 9 counts the same grid as index 6 but with a different predicate,
                        // so the two counts can differ for the same rows.
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(pDcG0VIijA9.Rows), new Func<DataGridViewRow, bool>(Y8FGYlhT7Hq))).ToString();
                        break;
                    case 10:
                        text = Enumerable.Count(Enumerable.Where(Enumerable.Cast<DataGridViewRow>(R0tG0DKjQIK.Rows), new Func<DataGridViewRow, bool>(iODGYUfwjhG))).ToString();
                        break;
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed without logging, so an empty string can mean a bad index or
            // a failed count; callers must not parse it as a number without checking.
            return text;
        }
    }
}
