using System;
using System.Diagnostics;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Checks the update servers and offers the newer version they name.
    /// </summary>
    public class frmUpdates : Form
    {
        public bool bIsUpdateAvailable;
        private bool bChecked;
        private cUpdateDetails oUpdate;
        private Label lblStatus = new Label();
        private Button btnDownload = new Button(), btnClose = new Button();

        public frmUpdates()
        {
            Text = cGlobal.GetProductName();
            ClientSize = new System.Drawing.Size(420, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            lblStatus.SetBounds(12, 12, 396, 60);
            btnDownload.SetBounds(196, 90, 100, 28);
            btnClose.SetBounds(308, 90, 100, 28);
            btnDownload.Text = cResourceManager.LoadString("STR_DLGUPDATE_ACTION");
            btnClose.Text = cResourceManager.LoadString("STR_DLGUPDATE_CLOSE");
            btnDownload.Click += (s, e) => { if (oUpdate.OpenInBrowser == 1) Process.Start(oUpdate.UpdateUrl); else new System.Net.WebClient().DownloadFile(oUpdate.UpdateUrl, oUpdate.LocalDownloadPath); Close(); };
            btnClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblStatus, btnDownload, btnClose });
            Load += (s, e) => { if (!bChecked) fCheckForUpdate(); };
        }

        public void fCheckForUpdate()
        {
            cUpdator oUpdator = new cUpdator();
            cEnumUpdator.eUpdateStatus eStatus = oUpdator.CheckForUpdate(true, cEnumUpdator.eCheckForUpdateType.Check_All_Servers, string.Empty, false);
            bChecked = true;
            bIsUpdateAvailable = eStatus >= cEnumUpdator.eUpdateStatus.NewAppUpdateAvailable && oUpdator.LsUpdates.Count > 0;
            oUpdate = bIsUpdateAvailable ? oUpdator.LsUpdates[0] : null;
            btnDownload.Visible = bIsUpdateAvailable;
            lblStatus.Text = bIsUpdateAvailable ? oUpdate.FileVersion + " - " + cResourceManager.LoadString("STR_DLGUPDATE_CLICK_DOWNLOAD")
                : eStatus == cEnumUpdator.eUpdateStatus.ConnectionError ? cResourceManager.LoadString("21")
                : string.Format(cResourceManager.LoadString("SET_CHECK_FOR_UPDATE_MSG"), cGlobal.GetProductName());
        }
    }
}
