/*
 * Pulls plain text out of a file, choosing a reader by its lower-cased extension: one value goes
 * to cRtf2Text, two to cWord, two to cExcel, one to cPdf2Text, and every other value to
 * cTextReader. Each reader is created for a single call, disposed and cleared right after it
 * returns. Its progress events are passed on as ReadProgress. Inside those handlers the shared
 * Stop flag is pushed to the active reader. Failures are logged, and callers get an empty string.
 */
using System;
using System.IO;

namespace ElreTia
{
    /// <summary>
    /// 추출 대상
    /// .doc: Microsoft Windows Word 97-2003 Document (*.doc) Level 5
    /// .docx: Microsoft Windows OpenXML Word Document (*.docx) Level 5
    /// .xls: Microsoft Windows Excel 97-2003 Document (*.xls) Level 5
    /// .xlsx: Microsoft Windows OpenXML Excel Document (*.xlsx) Level 5
    /// .rtf:
    /// .pdf:
    /// 그 외 확장자는 일반 text로 읽는다.
    /// </summary>
    public class cGetText : IDisposable
    {
        public delegate void delReadProgress (object Sender, cProgressEventArg oProgress);
        public event delReadProgress ReadProgress;

        private string sFilePathName;
        /// <summary>
        /// Read only inside the progress handlers, so a stop takes effect at the reader's next
        /// progress event; it is never reset here.
        /// </summary>
        private bool bStop;
        private ElreTia.cLogger oLogger;
        /// <summary>
        /// These fields hold a reader only while GetText(string) is running, so the progress
        /// handlers can reach it to set Stop.
        /// </summary>
        private ElreTia.cWord oWord;
        private ElreTia.cExcel oExcel;
        private ElreTia.cPdf2Text oPdf2Text;
        private ElreTia.cRtf2Text oRtf2Text;

        /// <summary>
        /// 생성자
        /// </summary>
        public cGetText()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            //
            sFilePathName = string.Empty;
            bStop = false;
            //
            oLogger = new cLogger();
            oWord = null;
            oExcel = null;
            oPdf2Text = null;
            oRtf2Text = null;
            //
            InitLogger();
        }

        /// <summary>
        /// 파일 이름
        /// </summary>
        public string FilePathName
        {
            get { return sFilePathName; }
            set { sFilePathName = value; }
        }

        /// <summary>
        /// 중지
        /// </summary>
        public bool Stop
        {
            get { return bStop; }
            set { bStop = value; }
        }

        private void InitLogger()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            oLogger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223340972);
        }

        /// <summary>
        /// 텍스트 추출
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            string sText = string.Empty;

            try
            {
                // GetText(string) already catches its own errors, so this catch only covers
                // failures outside that method.
                sText = GetText(sFilePathName);
            }
            catch (Exception ex)
            {
                sText = string.Empty;
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701357699), ex.Message);
            }

            return sText;
        }

        /// <summary>
        /// 텍스트 추출
        /// </summary>
        /// <param name="sFilePathName"></param>
        /// <returns></returns>
        public string GetText(string sFilePathName)
        {
            string sText = string.Empty;

            try
            {
                string sExtension = Path.GetExtension(sFilePathName);
                // Lower-casing makes the comparisons below case-insensitive; a file with no
                // extension gives an empty string and falls through to the plain-text branch.
                if (!string.IsNullOrEmpty(sExtension)) sExtension = sExtension.ToLower();

                if (sExtension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113683794))
                {
                    oRtf2Text = new cRtf2Text();
                    oRtf2Text.FilePathName = sFilePathName;
                    sText = oRtf2Text.GetText();
                    oRtf2Text.Dispose();
                    oRtf2Text = null;
                }
                else if (sExtension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187604726)
                    || sExtension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002449195))
                {
                    oWord = new cWord();
                    // The handler is attached before GetText runs, so progress and Stop requests
                    // reach cWord while it reads.
                    oWord.WordReadProgress += new cWord.delWordReadProgress(Word_ReadProgress);
                    oWord.FilePathName = sFilePathName;
                    sText = oWord.GetText();
                    oWord.Dispose();
                    oWord = null;
                }
                else if (sExtension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24250815)
                    || sExtension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364778140))
                {
                    oExcel = new cExcel();
                    oExcel.ExcelReadProgress += new cExcel.delExcelReadProgress(Excel_ReadProgress);
                    oExcel.FilePathName = sFilePathName;
                    sText = oExcel.GetText();
                    oExcel.Dispose();
                    oExcel = null;
                }
                else if (sExtension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941783270))
                {
                    // When any of the eight files is missing, a pdf returns an empty string and is
                    // not sent to the plain-text reader instead.
                    if (IsPdfLibraryReady())
                    {
                        oPdf2Text = new cPdf2Text();
                        oPdf2Text.Pdf2TextProgress += new cPdf2Text.delPdf2TextProgress(Pdf2Text_Progress);
                        oPdf2Text.PdfName = Path.GetFileName(sFilePathName);
                        oPdf2Text.PdfPath = Path.GetDirectoryName(sFilePathName);
                        sText = oPdf2Text.ParsePdfText();
                        oPdf2Text.Dispose();
                        oPdf2Text = null;
                    }
                }
                else                    // 기타 확장자는 일반 text로 간주한다.
                {
                    // Kept local rather than in a field, so its progress handler reaches it
                    // through the Sender argument.
                    ElreTia.cTextReader oTextReader = new cTextReader();
                    oTextReader.ReadProgress += new cTextReader.delReadProgress(TextReader_ReadProgress);
                    oTextReader.FilePathName = sFilePathName;
                    sText = oTextReader.GetText();
                    oTextReader.Dispose();
                    oTextReader = null;
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100408550), ex.Message);
                // A second log entry records the file path, because ex.Message alone may not name
                // the file.
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140727562) + sFilePathName);
            }

            return sText;
        }

        private bool IsPdfLibraryReady()
        {
            bool bResult = false;

            try
            {
                // The eight files are looked for in the folder of the executing assembly, and all
                // of them must exist for this to return true.
                string sAppPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                sAppPath = Path.GetDirectoryName(sAppPath);

                string sLib1 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421759499));
                string sLib2 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993058352));
                string sLib3 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813728721));
                string sLib4 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213468065));
                string sLib5 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213468285));
                string sLib6 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977713840));
                string sLib7 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564886377));
                string sLib8 = Path.Combine(sAppPath, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78229118));

                if (File.Exists(sLib1)
                    && File.Exists(sLib2)
                    && File.Exists(sLib3)
                    && File.Exists(sLib4)
                    && File.Exists(sLib5)
                    && File.Exists(sLib6)
                    && File.Exists(sLib7)
                    && File.Exists(sLib8))
                    bResult = true;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1313111262), ex.Message);
            }
            return bResult;
        }

        private void TextReader_ReadProgress(object Sender, cProgressEventArg oProgress)
        {
            // Progress is forwarded first, so a subscriber that sets Stop inside its handler is
            // seen on the same event.
            if (ReadProgress != null) ReadProgress(this, oProgress);

            if (bStop)
            {
                // The cast assumes only cTextReader raises this event, which holds because it is
                // the only place this handler is attached.
                ElreTia.cTextReader cSender = (cTextReader)Sender;
                cSender.Stop = true;
            }
        }

        private void Pdf2Text_Progress(cProgressEventArg oProgress)
        {
            if (ReadProgress != null) ReadProgress(this, oProgress);

            if (bStop)
            {
                // Uses the field rather than a sender argument, which works because the field is
                // set for as long as ParsePdfText runs.
                oPdf2Text.Stop = true;
            }
        }

        private void Excel_ReadProgress(cProgressEventArg oProgress)
        {
            if (ReadProgress != null) ReadProgress(this, oProgress);

            if (bStop)
            {
                oExcel.Stop = true;
            }
        }

        private void Word_ReadProgress(cProgressEventArg oProgress)
        {
            if (ReadProgress != null) ReadProgress(this, oProgress);

            if (bStop)
            {
                oWord.Stop = true;
            }
        }

        /// <summary>
        /// 해제
        /// </summary>
        public void Dispose()
        {
            // Only oExcel is disposed here; the other readers are simply cleared, and clearing
            // oLogger leaves this instance unable to log afterwards.
            if (oLogger != null) oLogger = null;
            if (oWord != null) oWord = null;
            if (oExcel != null) { oExcel.Dispose(); oExcel = null; }
            if (oPdf2Text != null) oPdf2Text = null;
            if (oRtf2Text != null) oRtf2Text = null;
        }
    }
}
