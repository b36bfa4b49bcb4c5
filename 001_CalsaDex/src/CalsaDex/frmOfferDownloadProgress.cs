using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Downloads the accepted offer's installer with a progress bar and starts it.
    /// </summary>
    public class frmOfferDownloadProgress : Form
    {
        private ProgressBar pbDownload = new ProgressBar();
        private WebClient oClient = new WebClient();

        public frmOfferDownloadProgress(string sDownloadUrl, cGlobal.eUpdateOffer eOffer)
        {
            Text = cResourceManager.LoadString("btnDownloadNow");
            ClientSize = new System.Drawing.Size(360, 50);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            pbDownload.SetBounds(12, 14, 336, 22);
            Controls.Add(pbDownload);
            string sFile = Path.Combine(cGlobal.GetUpdatePath(), eOffer + Path.GetExtension(new Uri(sDownloadUrl).AbsolutePath));
            oClient.DownloadProgressChanged += (s, e) => pbDownload.Value = e.ProgressPercentage;
            oClient.DownloadFileCompleted += (s, e) =>
            {
                if (e.Error == null && !e.Cancelled)
                    Process.Start(sFile);
                else if (e.Error != null)
                    cMessageBox.Show(cResourceManager.LoadString("21"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                Close();
            };
            FormClosing += (s, e) => oClient.CancelAsync();
            Shown += (s, e) => oClient.DownloadFileAsync(new Uri(sDownloadUrl), sFile);
        }
    }
}
