/*
 * A dialog for entering a keyword with a category and a comment. On load it sets the captions from
 * the resource manager, choosing the heading by bIsVault, and fills the category list. Pressing
 * Enter clicks btnSave. btnAdd_Click saves the entry through AddKeyword in vault mode or
 * SaveKeyword otherwise, and clears the inputs when that succeeds. btnClose_Click closes the
 * dialog with an Abort result.
 */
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
            // Any exception is swallowed, so labels set before a failure keep their new text and
            // the rest keep their previous text.
            try
            {
                lblCaption.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(144180));
                lblKeyword.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(129912));
                lblComment.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(300288));
                btnSave.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(10358));
                btnBack.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(300322));
            }
            catch (Exception)
            {
            }
        }

        public void setFonts()
        {
            try
            {
                lblCaption.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                lblKeyword.Font = ElreTia.cGlobal.AppFontMainBorderTitleReg;
                lblComment.Font = ElreTia.cGlobal.AppFontMainBorderTitleReg;
                cboCategories.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                txtComment.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                txtKeyword.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
                    String lang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    // Only one language code gets the regular border-title font on the comment
                    // box; every other language keeps the small UK title font set above.
                    if (lang != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(10532) && lang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(10540)) {
                        txtComment.Font = ElreTia.cGlobal.AppFontMainBorderTitleReg;
                    }
                }
                 ElreTia.cGlobal.SetButtonFont(btnSave, ElreTia.cGlobal.AppFontBoldBig);
                lblIdSecure.Font = ElreTia.cGlobal.AppFontMoreBigRegular;
                // On non-standard DPI the label is moved down 2 pixels after its font change.
                if (!ElreTia.cGlobal.IsStandardDpi())
                {
                    lblIdSecure.Location = new Point(lblIdSecure.Location.X, lblIdSecure.Location.Y + 2);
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
            // Enter is consumed even when btnSave is null. Because it is caught before any control
            // sees it, Enter never inserts a newline in a text box on this form.
            if (keyData == (Keys.Return))
            {
                if (btnSave != null)
                {
                    btnSave.PerformClick();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Abort lets the caller tell a close through this button apart from other closes.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (bIsVault)
            {
                // The keyword list and the category list change only when AddKeyword reports
                // success; on failure the user's input stays in place.
                if (AddKeyword())
                {
                    // The trimmed keyword is added to keywordList before
                    // LoadPersonalInformationTypes runs again.
                    keywordList.Add(Convert.ToString(txtKeyword.Text.Trim()));
                    LoadPersonalInformationTypes();
                    // Setting index 0 needs at least one item in cboCategories, or the assignment
                    // throws.
                    cboCategories.SelectedIndex = 0;
                    txtComment.Text = String.Empty;
                    txtKeyword.Text = String.Empty;
                }
            }
            else
            {
                if (SaveKeyword())
                {
                    cboCategories.SelectedIndex = 0;
                    txtComment.Text = String.Empty;
                    txtKeyword.Text = String.Empty;
                }
            }
        }

        private void frmNewKeyword_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void InitToolTips()
        {
            // Delays are in milliseconds: the tip shows after 100, stays 5000 and reappears after
            // 500 when moving between controls.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 500;
            toolTip.IsBalloon = true;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(btnBack, string.Empty);
            toolTip.SetToolTip(btnSave, string.Empty);
        }

        private void frmNewKeyword_Load(object sender, EventArgs e)
        {
            lblIdSecure.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(35166));
            // This replaces any btnBack text set earlier, for example by LoadLanguageStrings.
            btnBack.Text = saveButtonTitle;
            if (bIsVault)
            {
                lblCaption.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(144180));
            }
            else
            {
                lblCaption.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(144110));
            }
            // The caption is repainted after its text changes.
            lblCaption.Invalidate();
            LoadPersonalInformationTypes();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
