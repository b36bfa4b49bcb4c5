using System;
using System.Windows.Forms;
using System.IO;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;

namespace ElreTia
{
    /// <summary>
    /// Extracts the text of a PDF with PDFBox. FromPageNumber, ToPageNumber and Stop are stored but
    /// not used by the extraction.
    /// </summary>
    public class cPdf2Text : IDisposable
    {
        #region Member Variables

        private string _sPdfName;
        private string _sPdfPath;
        private int _iFromPageNumber;
        private int _iToPageNumber;
        private bool _isStopped;

        // Private Objects
        public delegate void delPdf2TextProgress(cProgressEventArg oProgress);
        public event delPdf2TextProgress Pdf2TextProgress;
        private cProgressEventArg oProgressEventArg;
        private cLogger ologgerThis;

        private void Logging()
        {
            //Do not remove this function. It is used for auto logging only.
            ologgerThis.Logging = cGlobal.Logging;
            ologgerThis.Area = cGlobal.Area;
            ologgerThis.ClassName = "R9gPNs61JPw=";
        }
        #endregion Member Variables

        #region Constructors
        public cPdf2Text()
        {
            ologgerThis = new cLogger();
            try
            {
                _iFromPageNumber = -1;
                _iToPageNumber = -1;
            }
            catch (Exception oErr)
            {
                ologgerThis.WriteLog("A1Kgo0P3HAw=", oErr.Message);
            }
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Pdf Name
        /// </summary>
        public string PdfName
        {
            get { return _sPdfName; }
            set { _sPdfName = value; }
        }

        /// <summary>
        /// Pdf Path
        /// </summary>
        public string PdfPath
        {
            get { return _sPdfPath; }
            set { _sPdfPath = value;
                // Adds a trailing backslash so that ParsePdfText can join the path and name by
                // plain concatenation. For example, "C:\Docs" becomes "C:\Docs\".
                if (String.IsNullOrEmpty(_sPdfPath) == false)
                {
                    char sLastChar = (_sPdfPath[_sPdfPath.Length - 1]);
                    if (sLastChar.ToString() != @"\")
                    {
                        _sPdfPath = _sPdfPath + @"\";
                    }
                }
            }
        }

        /// <summary>
        /// The start page of the Pdf that is of interest for reading
        /// </summary>
        public int FromPageNumber
        {
            get { return _iFromPageNumber; }
            set { _iFromPageNumber = value; }
        }

        /// <summary>
        /// The End page of the Pdf that is of interest for reading
        /// </summary>
        public int ToPageNumber
        {
            get { return _iToPageNumber; }
            set { _iToPageNumber = value; }
        }

        /// <summary>
        /// Stops Pdf2Text operations in this instance.
        /// </summary>
        public bool Stop
        {
            get
            {
                return this._isStopped;
            }
            set { this._isStopped = value; }
        }
        public string ParsePdfText()
        {
            string sReturn = string.Empty;
            string sPath;

            try
            {
                // Clears Stop on each call, although the extraction never checks it.
                _isStopped = false;
                // PdfPath and PdfName are concatenated; if PdfPath was never set it is null, and
                // the file name alone is used as the path.
                sPath = _sPdfPath + _sPdfName;
                sReturn = StaticParsePdfText(sPath);
            }
            catch (Exception oErr)
            {
                ologgerThis.WriteLog("0+nVt/ovuZnj1cnCzsxWxcGzzK7NHPylKcS4/pfZePA=", oErr.Message);
                ologgerThis.WriteLog("Ie4vurEmyNnA+pTypcGmwaW+t/6KL8G8n++BzuHEbvW5Q4itDQY=" + _sPdfPath + _sPdfName);
                sReturn = string.Empty;
            }
            return sReturn;
        }
        public string ParsePdfText(string sPdfFilePathName)
        {
            string sReturn = string.Empty;

            try
            {
                sReturn = StaticParsePdfText(sPdfFilePathName);
            }
            catch (Exception oErr)
            {
                ologgerThis.WriteLog("pcZcYMXWnex+cGQhwtZwtCfjpM75lIJlJ2An9CU9CIA=", oErr.Message);
                sReturn = string.Empty;
            }

            return sReturn;
        }
        /// <summary>
        /// Any load or extraction failure is passed on to the caller, which logs it and returns an
        /// empty string.
        /// </summary>
        private static string StaticParsePdfText(string sPath)
        {
            PDDocument doc = null;

            try
            {

                doc = PDDocument.load(sPath);
                PDFTextStripper pdfStripper = new PDFTextStripper();
                return pdfStripper.getText(doc);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the document on every path, including the return inside try and the rethrow in catch.
                if (doc != null)
                {
                    doc.close();
                }
            }
        }

        /// <summary>
        /// Get a temporary folder
        /// </summary>
        /// <returns>return the path of a temporary folder</returns>
        private string TemporaryFolder()
        {
            string sReturn = string.Empty;
            try
            {
                //Generate tempory folder
                string sTempPath = Path.GetTempPath();
                if (!String.IsNullOrEmpty(sTempPath))
                {
                    string sPath = Path.Combine(sTempPath, @"0naCynce0LC1mtXF5+2F");

                    if (Directory.Exists(sPath) == true)
                    {
                        Directory.Delete(sPath, true);
                    }

                    Directory.CreateDirectory(sPath);

                    if (Directory.Exists(sPath) == true)
                    {
                        string sPathNew = Path.Combine(sPath, @"0naCynce0LC1mtXF5+2F" + Path.GetRandomFileName());

                        FileStream fs = File.Create(sPathNew);
                        //Need this because file becomes corrupted if it is released in memory without closing and disposing it.
                        fs.Close();
                        fs.Dispose();

                        sReturn = sPathNew;
                    }
                }
            }
            catch (Exception oErr)
            {
                ologgerThis.WriteLog("UU6aXg/ODZ6DzLqIwYPdXR5rEw+6PI2FY4bkwX1f+r4=", oErr.Message);
            }
            return sReturn;
        }

        /// <summary>
        /// Delete the temporary folder
        /// </summary>
        /// <param name="sTempFile"></param>
        /// <returns></returns>
        private Boolean DeleteTemporaryFolder(string sTempFile)
        {
            bool isDeleted = false;

            try
            {
                if (string.IsNullOrEmpty(sTempFile) == false)
                {

                    string sPath = Path.GetDirectoryName(sTempFile);
                    if (Directory.Exists(sPath) == true)
                    {
                        if (String.IsNullOrEmpty(sPath) == false)
                        {
                            Directory.Delete(sPath, true);
                            isDeleted = true;
                        }
                    }
                }
            }
            catch (Exception oErr)
            {
                ologgerThis.WriteLog("B31RlDhG+R0RlRrv1jOvTo3z6FB70poXw3hmvqu2EoI=", oErr.Message);
            }

            return isDeleted;
        }

        /// <summary>
        /// Releases any unmanaged resources for this object.
        /// </summary>
        public void Dispose()
        {
            if(oProgressEventArg != null)
            {
                oProgressEventArg = null;
            }

            if(ologgerThis != null)
            {
                ologgerThis.Dispose();
                ologgerThis = null;
            }
        }
        #endregion Methods
    }
}
