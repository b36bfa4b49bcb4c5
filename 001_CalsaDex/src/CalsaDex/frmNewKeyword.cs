using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;


namespace CalsaDex
{
	public partial class frmNewKeyword : Form
    {
        private void LoadLanguageStrings()
        {
            // Any failure while loading strings is ignored and leaves the designer text in place.
            try
            {
                qASG94k1yZf.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(144180));
                XxCG9pP0a8i.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(129912));
                KqRG9bC4txo.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(300288));
                aEBG9TxW6FG.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(10358));
                fKUG5jDeVIq.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(300322));
            }
            catch (Exception)
            {
            }
        }

        public void setFonts()
        {
            try
            {
                qASG94k1yZf.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                XxCG9pP0a8i.Font = ElreTia.cGlobal.AppFontMainBorderTitleReg;
                KqRG9bC4txo.Font = ElreTia.cGlobal.AppFontMainBorderTitleReg;
                cCpG9ZL9Jsr.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                iMIG9yhsoPN.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                ObSG9BJxXra.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
                    String lang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    // The first comparison adds nothing, since the second alone decides; only that
                    // one language gets the larger font.
                    if (lang != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(10532) && lang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(10540)) {
                        iMIG9yhsoPN.Font = ElreTia.cGlobal.AppFontMainBorderTitleReg;
                    }
                }
                 // The add button's font goes through a helper rather than a direct assignment,
                 // unlike the other controls.
                 ElreTia.cGlobal.SetButtonFont(aEBG9TxW6FG, ElreTia.cGlobal.AppFontBoldBig);
                YnKG9KtmU68.Font = ElreTia.cGlobal.AppFontMoreBigRegular;
                // When this check is false the label is nudged down 2 pixels, for example from Y
                // 10 to Y 12.
                if (!ElreTia.cGlobal.IsStandardDpi())
                {
                    YnKG9KtmU68.Location = new Point(YnKG9KtmU68.Location.X, YnKG9KtmU68.Location.Y + 2);
                }
            }
            catch (Exception)
            {
            }
        }

        private void DrawFrame()
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return is consumed here so Enter acts as the add button instead of reaching the
            // focused control; it is swallowed even when there is no button.
            if (keyData == (Keys.Return))
            {
                if (aEBG9TxW6FG != null)
                {
                    aEBG9TxW6FG.PerformClick();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Abort lets the caller tell closing apart from finishing with the done button, which
            // leaves the result unchanged.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Vault mode only clears the inputs after the check passes, so a rejected entry stays
            // in the fields for the user to correct.
            if (bIsVault)
            {
                if (TAyG5qjMLW5())
                {
                    // The trimmed text is what gets stored, so leading or trailing spaces never
                    // reach the list.
                    sRsG9sMYLx3.Add(Convert.ToString(ObSG9BJxXra.Text.Trim()));
                    // Called after the add so the shown list includes the new entry.
                    mUhG5QHac1C();
                    cCpG9ZL9Jsr.SelectedIndex = 0;
                    iMIG9yhsoPN.Text = String.Empty;
                    ObSG9BJxXra.Text = String.Empty;
                }
            }
            else
            {
                // Outside vault mode nothing is added to the list here; the fields reset only when
                // this call returns true.
                if (e6qG5r1HxLp())
                {
                    cCpG9ZL9Jsr.SelectedIndex = 0;
                    iMIG9yhsoPN.Text = String.Empty;
                    ObSG9BJxXra.Text = String.Empty;
                }
            }
        }

        private void frmNewKeyword_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void InitToolTips()
        {
            jhKG9XnNggN.AutoPopDelay = 5000;
            jhKG9XnNggN.InitialDelay = 100;
            jhKG9XnNggN.ReshowDelay = 500;
            jhKG9XnNggN.IsBalloon = true;
            jhKG9XnNggN.ShowAlways = true;
            jhKG9XnNggN.SetToolTip(fKUG5jDeVIq, string.Empty);
            jhKG9XnNggN.SetToolTip(aEBG9TxW6FG, string.Empty);
        }

        private void frmNewKeyword_Load(object sender, EventArgs e)
        {
            YnKG9KtmU68.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(35166));
            fKUG5jDeVIq.Text = NPOG9hQ0Uxi;
            // The title depends on the mode, so it is set again here after the general string
            // load.
            if (bIsVault)
            {
                qASG94k1yZf.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(144180));
            }
            else
            {
                qASG94k1yZf.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(144110));
            }
            qASG94k1yZf.Invalidate();
            mUhG5QHac1C();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
