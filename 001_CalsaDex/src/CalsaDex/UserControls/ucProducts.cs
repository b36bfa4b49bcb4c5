using ElreTia;
using Newtonsoft.Json.Linq;
using CalsaDex.cControls;
using CalsaDex.CustomClasses;
using CalsaDex.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Windows.Forms;
using static ElreTia.cEnums;
using static ElreTia.cGlobal;
using static CalsaDex.Globals;
using static CalsaDex.lang.cGlobalSettings;
using static CalsaDex.lang.cResourceManager;
using static CalsaDex.UserControls.ucUtilityKit;

namespace CalsaDex.UserControls
{
    public partial class ucProducts : UserControl
    {
        private cLogger oLogger = new cLogger();
        public bool nIsInstalled = false;
        public string nProductName = string.Empty;
        public string nCompletePath = string.Empty;
        public string nArgument = string.Empty;
        public string nDownloadURL = string.Empty;
        public string nEULAurl = string.Empty;
        public string nPrivacyPolicy = string.Empty;

        public ucProducts()
        {
            InitializeComponent();
        }

        public ucProducts(cUtilitiesDetails oUtilitiesDetails)
        {
            InitializeComponent();
            lblPrivacyPolicy.Text = LoadString(mdlConstant.DEFNKEY1.ToString());
            lbland.Text = LoadString(mdlConstant.DEFNKEY16.ToString());
            linkEULA.Text = LoadString(mdlConstant.DEFNKEY17.ToString());
            lnkPrivacy.Text = LoadString(mdlConstant.DEFNKEY18.ToString());
            if (oUtilitiesDetails.Priority != (int)eUtilityPriority.Priority1)
            {
                if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_ru - 1).ToString() || oScanSettings.LanguageCode == "11")
                {
                    lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
                else if (oScanSettings.LanguageCode == "2" || oScanSettings.LanguageCode == "3")
                {
                    if (oLogger.IsWindowsXP())
                    {
                        lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 8.75F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                        linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 8.75F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    }
                    else
                    {
                        lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                        linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    }
                }
                else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_fr - 1).ToString())
                {
                    lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
                else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_it - 1).ToString() ||
                         oScanSettings.LanguageCode == ((int)eLangHandle.LangId_nl - 1).ToString() ||
                         oScanSettings.LanguageCode == ((int)eLangHandle.LangId_pl - 1).ToString() ||
                         oScanSettings.LanguageCode == ((int)eLangHandle.LangId_pt - 1).ToString())
                {
                    lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
                else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_de - 1).ToString())
                {
                    lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
            }
            else
            {
                if (oScanSettings.LanguageCode == "2" || oScanSettings.LanguageCode == "11")
                {
                    lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    lbland.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    lnkPrivacy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
                else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_ru - 1).ToString())
                {
                    lblPrivacyPolicy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    linkEULA.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    lbland.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                    lnkPrivacy.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
            }
            if (!oUtilitiesDetails.IsInstalled)
            {
                lblPrivacyPolicy.Width = TextRenderer.MeasureText(lblPrivacyPolicy.Text, lblPrivacyPolicy.Font).Width;
                int x = lblPrivacyPolicy.Width + lblPrivacyPolicy.Location.X - 3;
                var y = lblPrivacyPolicy.Location.Y;
                linkEULA.Location = new Point(x, y);
                linkEULA.Width = TextRenderer.MeasureText(linkEULA.Text, linkEULA.Font).Width;
                x = x + linkEULA.Width - 3;
                lbland.Location = new Point(x, y);
                lbland.Width = TextRenderer.MeasureText(lbland.Text, lbland.Font).Width;
                x = x + lbland.Width - 3;
                lnkPrivacy.Location = new Point(x, y);
                cBtnInstall.BackColor = Color.FromArgb(65, 135, 21);
            }
            else
            {
                lblPrivacyPolicy.Visible = false;
                linkEULA.Visible = false;
                lbland.Visible = false;
                lnkPrivacy.Visible = false;
                cBtnInstall.BackColor = Color.FromArgb(17, 155, 227);
            }
            Font cfont = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 11);
            cBtnInstall.Font = cfont;
            cfont = null;
            lblname.Text = oUtilitiesDetails.ProductName;
            lblTitle.Text = oUtilitiesDetails.ProductTitle;
            nProductName = oUtilitiesDetails.ProductName;
            if (!string.IsNullOrEmpty(oUtilitiesDetails.Base64String))
            {
                imgProduct.Image = LoadImage(oUtilitiesDetails.Base64String);
            }
            cBtnInstall.Text = oUtilitiesDetails.ButtonText;
            nIsInstalled = oUtilitiesDetails.IsInstalled;
            nCompletePath = oUtilitiesDetails.CompletePath;
            nDownloadURL = oUtilitiesDetails.DownloadURL;
            nArgument = oUtilitiesDetails.Scanparams;
            lblKey1.Text = oUtilitiesDetails.KeyFeaturestr1;
            lblKey2.Text = oUtilitiesDetails.KeyFeaturestr2;
            lblKey3.Text = oUtilitiesDetails.KeyFeaturestr3;
            if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_de - 1).ToString() || oScanSettings.LanguageCode == ((int)eLangHandle.LangId_fr - 1).ToString())
            {
                Font cfont2 = null;
                if (oLogger.IsWindowsXP())
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 6.75F, FontStyle.Bold);
                }
                else
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 8.5F, FontStyle.Bold);
                }
                lblKey1.Font = cfont2;
                lblKey2.Font = cfont2;
                lblKey3.Font = cfont2;
                cfont2 = null;
            }
            else if (oScanSettings.LanguageCode == "11")
            {
                Font cfont2 = null;
                if (oLogger.IsWindowsXP() && (oScanSettings.LanguageCode == "17" || oScanSettings.LanguageCode == ((int)eLangHandle.LangId_fr - 1).ToString()))
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 6.75F, FontStyle.Bold);
                }
                else
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9, FontStyle.Bold);
                }
                lblKey1.Font = cfont2;
                lblKey2.Font = cfont2;
                lblKey3.Font = cfont2;
                cfont2 = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_fr - 1).ToString() ||
                         oScanSettings.LanguageCode == ((int)eLangHandle.LangId_it - 1).ToString() ||
                         oScanSettings.LanguageCode == "17" ||
                         oScanSettings.LanguageCode == "3" ||
                         oScanSettings.LanguageCode == ((int)eLangHandle.LangId_de - 1).ToString())
            {
                Font cfont2 = null;
                if (oLogger.IsWindowsXP() && (oScanSettings.LanguageCode == "17" || oScanSettings.LanguageCode == ((int)eLangHandle.LangId_fr - 1).ToString()))
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 6.75F, FontStyle.Bold);
                }
                else
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 8.5F, FontStyle.Bold);
                }
                lblKey1.Font = cfont2;
                lblKey2.Font = cfont2;
                lblKey3.Font = cfont2;
                cfont2 = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_pl - 1).ToString() || oScanSettings.LanguageCode == ((int)eLangHandle.LangId_pt - 1).ToString())
            {
                Font cfont2 = null;
                if (oLogger.IsWindowsXP())
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 7F, FontStyle.Bold);
                }
                else
                {
                    cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10, FontStyle.Bold);
                }
                lblKey1.Font = cfont2;
                lblKey2.Font = cfont2;
                lblKey3.Font = cfont2;
                cfont2 = null;
            }
            else
            {
                if (oScanSettings.LanguageCode != ((int)eLangHandle.LangId_gr - 1).ToString())
                {
                    Font cfont2 = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9.5F, FontStyle.Bold);
                    lblKey1.Font = cfont2;
                    lblKey2.Font = cfont2;
                    lblKey3.Font = cfont2;
                    cfont2 = null;
                }
            }
            nEULAurl = oUtilitiesDetails.EULA;
            nPrivacyPolicy = oUtilitiesDetails.PrivacyPolicy;
            if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_ja - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 8);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_ru - 1).ToString() || oScanSettings.LanguageCode == "11" || oScanSettings.LanguageCode == "17" || oScanSettings.LanguageCode == "20")
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_zh - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_gr - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 12, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_no - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 8.1F);
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_tr - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 7.5f);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_vn - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 10.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else if (oScanSettings.LanguageCode == ((int)eLangHandle.LangId_kr - 1).ToString())
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 12, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                var cfont2T = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 9.75F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                cBtnInstall.Font = cfont2T;
                cfont2T = null;
            }
            else
            {
                lblTitle.Font = new Font(cGlobal.AppFontNormalRegular.FontFamily.Name, 12.5F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            }
            lblKeybenefits.Text = LoadString(mdlConstant.DEFNKEY12.ToString());
        }

        public void disablecontrols(bool isdisable)
        {
            if (isdisable == true)
            {
                cBtnInstall.UIThread(() => cBtnInstall.Enabled = false);
                linkEULA.UIThread(() => linkEULA.Enabled = false);
                lnkPrivacy.UIThread(() => lnkPrivacy.Enabled = false);
            }
            else
            {
                cBtnInstall.UIThread(() => cBtnInstall.Enabled = true);
                linkEULA.UIThread(() => linkEULA.Enabled = true);
                lnkPrivacy.UIThread(() => lnkPrivacy.Enabled = true);
            }
        }

        private void bgwDownload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                IsUtilityDownloading = true;
                ((ucUtilityKit)base.Parent).DiableEnableControls(true, 9);
                var nDownloaded = 0;
                var privateFolderPath = oLogger.getCommonAppDataApplicationPath();
                var DownldNamefile = Path.Combine(privateFolderPath, Path.GetFileName(nDownloadURL));
                var downloadadfile = DownloadFile(nDownloadURL, DownldNamefile, ref nDownloaded);
                if (downloadadfile == eDownloadStatus.DownloadError)
                {
                    MessageBox.Show(this, LoadString(mdlConstant.DEFNKEY21.ToString()), ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    IsUtilityDownloading = false;
                    return;
                }
                if (downloadadfile == eDownloadStatus.DownloadSucessFull)
                {
                    nIsInstalled = true;
                    if (File.Exists(DownldNamefile))
                    {
                        var oStartInfo = new ProcessStartInfo();
                        oStartInfo.CreateNoWindow = false;
                        oStartInfo.UseShellExecute = false;
                        oStartInfo.FileName = DownldNamefile;
                        oStartInfo.Arguments = "/VERYSILENT";
                        try
                        {
                            using (var proc = Process.Start(oStartInfo))
                            {
                                proc.WaitForExit();
                            }
                        }
                        catch (Exception ex)
                        {
                            oLogger.WriteLog(string.Format("Error in :{0}, Error Message: {1}", this, ex.Message));
                        }
                    }
                }
                if (File.Exists(DownldNamefile))
                {
                    try
                    {
                        File.Delete(DownldNamefile);
                    }
                    catch
                    {
                        File.Delete(DownldNamefile);
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(string.Format("Error in :{0}, Error Message: {1}", this, ex.Message));
                IsUtilityDownloading = false;
            }
        }
        private void bgwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                ((ucUtilityKit)base.Parent).DiableEnableControls(false, 9);
                IsUtilityDownloading = false;
                pProgressbar.UIThread(() => pProgressbar.Visible = false);
                cBtnInstall.UIThread(() => { cBtnInstall.Visible = true; cBtnInstall.Text = LoadString("3"); });
                ((ucUtilityKit)base.Parent).RefreshDetails(true);
                ((ucUtilityKit)base.Parent).InitControl();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(string.Format("Error in :{0}, Error Message: {1}", this, ex.Message));
            }
        }
        private eDownloadStatus DownloadFile(string fileURL, string fileName, ref int nproc, string token = "")
        {
            var returnvalue = eDownloadStatus.DownloadError;
            bool retvalue = false;
            Stream myRemoteFile = null;
            Stream localFile = null;
            HttpWebRequest webRequest = null;
            HttpWebResponse myWebResponse = null;
            try
            {
                var crntRemoteFileSize = 0L;
                var percent = 0.0d;
                double dProgress = 0;
                byte[] buffer = new byte[16384];
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                localFile = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                webRequest = (HttpWebRequest)WebRequest.Create(fileURL);
                if (crntRemoteFileSize > 0)
                {
                    webRequest.AddRange((int)crntRemoteFileSize);
                }
                webRequest.Timeout = 10000;
                myWebResponse = (HttpWebResponse)webRequest.GetResponse();
                myRemoteFile = myWebResponse.GetResponseStream();
                var remoteFileSize = myWebResponse.ContentLength;
                var buffCount = 0;
                while ((buffCount = myRemoteFile.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (percent > 0)
                    {
                        dProgress = Math.Round(nproc * (100.0 / remoteFileSize), 1);
                    }
                    pProgressbar.UIThread(() => pProgressbar.Value = Convert.ToInt32(dProgress));
                    localFile.Write(buffer, 0, buffCount);
                    percent += buffCount;
                    nproc += buffCount;
                }
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    retvalue = true;
                }
                returnvalue = eDownloadStatus.DownloadError;
                return returnvalue;
            }
            catch (Exception)
            {
                returnvalue = eDownloadStatus.DownloadError;
                return returnvalue;
            }
            finally
            {
                if (myWebResponse != null)
                {
                    myWebResponse.Close();
                }
                if (myRemoteFile != null)
                {
                    myRemoteFile.Close();
                }
                if (localFile != null)
                {
                    localFile.Close();
                }
                if (retvalue)
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
            }
            returnvalue = eDownloadStatus.DownloadSucessFull;
            return returnvalue;
        }
        private void cBtnInstall_Click(object sender, EventArgs e)
        {
            try
            {
                if (nIsInstalled)
                {
                    if (!string.IsNullOrEmpty(nCompletePath))
                    {
                        var sproducct = Path.GetFileNameWithoutExtension(nCompletePath);
                        if (nCompletePath.Contains("PrivacyAdvisor") && !oLogger.IsWindowsXP())
                        {
                            try
                            {
                                Process.Start("Explorer", string.Format("\"{0}\"", nCompletePath));
                                cGlobal.MainForm.FireEventTrackingPixelInThread("SysDashboardBtnClicked", eUTM_BTN_TYPE.UIUtilityTab.ToString(), string.Format("Launch_{0}", sproducct));
                            }
                            catch
                            {
                            }
                            return;
                        }
                        try
                        {
                            var oStartInfo = new ProcessStartInfo();
                            oStartInfo.CreateNoWindow = false;
                            oStartInfo.UseShellExecute = false;
                            oStartInfo.FileName = nCompletePath;
                            oStartInfo.Arguments = nArgument;
                            Process.Start(oStartInfo);
                            cGlobal.MainForm.FireEventTrackingPixelInThread("SysDashboardBtnClicked", eUTM_BTN_TYPE.UIUtilityTab.ToString(), string.Format("Install_{0}", sproducct));
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    DialogResult resulltmbx = DialogResult.OK;
                    if (oScanSettings.CurrentLangSettings.NameAbbv.ToString() == ((int)eLangHandle.LangId_nk - 1).ToString())
                    {
                        resulltmbx = DialogResult.Cancel;
                        resulltmbx = MessageBox.Show(this, string.Format(LoadString(mdlConstant.DEFNKEY25.ToString()), nProductName), ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    }
                    if (resulltmbx != DialogResult.OK)
                    {
                        return;
                    }
                    if (!string.IsNullOrEmpty(nDownloadURL))
                    {
                        cBtnInstall.Visible = false;
                        bgwDownload.RunWorkerAsync();
                        pProgressbar.Visible = true;
                        try
                        {
                            var sFileAbldNm = Path.GetFileNameWithoutExtension(nDownloadURL);
                            cGlobal.MainForm.FireEventTrackingPixelInThread("SysDashboardBtnClicked", eUTM_BTN_TYPE.UIUtilityTab.ToString(), string.Format("Activate_{0}", sFileAbldNm));
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(string.Format("Error in :{0}, Error Message: {1}", this, ex.Message));
            }
        }

        public Image LoadImage(string sBaseString)
        {
            var fbyteArray = Convert.FromBase64String(sBaseString);
            using (var inStream = new MemoryStream(fbyteArray))
            {
                var oImg = Image.FromStream(inStream);
                return oImg;
            }
        }

        private void lnkPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(nPrivacyPolicy);
            var sproducct = Path.GetFileNameWithoutExtension(nCompletePath);
            cGlobal.MainForm.FireEventTrackingPixelInThread("SysDashboardBtnClicked", eUTM_BTN_TYPE.UIUtilityTab.ToString(), string.Format("Privacy_Policy_Link_{0}", sproducct));
            sproducct = string.Empty;
        }

        private void linkEULA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var surl = string.Format("&LangCode={0}", oScanSettings.LanguageCode);
            Process.Start(string.Format("{0}{1}", nEULAurl, surl));
            var sproducct = Path.GetFileNameWithoutExtension(nCompletePath);
            cGlobal.MainForm.FireEventTrackingPixelInThread("SysDashboardBtnClicked", eUTM_BTN_TYPE.UIUtilityTab.ToString(), string.Format("EULA_Link_{0}", sproducct));
            sproducct = string.Empty;
        }
    }
}
