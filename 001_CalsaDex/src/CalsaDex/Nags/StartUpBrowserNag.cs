using System.Data;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex.Nags
{
    /// <summary>
    /// Start-up reminder listing the first browser's scan-clean log. Close gives Abort; Register
    /// sets ShowRegistration; Later gives OK.
    /// </summary>
    public class StartUpBrowserNag : Form
    {
        public DataTable dtBrowserList;
        public bool ShowRegistration;

        public StartUpBrowserNag()
        {
            Text = cResourceManager.LoadString("lgSystrayNaggingBoxHeader1");
            ClientSize = new System.Drawing.Size(440, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            DataGridView dgv = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            dgv.SetBounds(12, 12, 416, 196);
            Button btnRegister = new Button { Text = cResourceManager.LoadString("lgSystrayNaggingBoxHeader2"), DialogResult = DialogResult.OK };
            Button btnLater = new Button { Text = cResourceManager.LoadString("remindAgain123"), DialogResult = DialogResult.OK };
            Button btnClose = new Button { Text = cResourceManager.LoadString("strBtnClose"), DialogResult = DialogResult.Abort };
            btnRegister.SetBounds(12, 220, 132, 28);
            btnLater.SetBounds(154, 220, 132, 28);
            btnClose.SetBounds(296, 220, 132, 28);
            btnRegister.Click += (s, e) => ShowRegistration = true;
            Controls.AddRange(new Control[] { dgv, btnRegister, btnLater, btnClose });
            Load += (s, e) => dgv.DataSource = dtBrowserList;
        }
    }
}
