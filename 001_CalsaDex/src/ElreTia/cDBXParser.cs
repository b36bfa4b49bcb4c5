/*
 * Turns a dbx mailbox file into a list of cEml objects. Parse() joins DBXFilePath and DBXFileName
 * and hands the result to Parse(string), which reuses one cDBX, checks ValidDBX, calls Read, then
 * runs every read item through a single cEmlParser. Each parsed item gets the entry at the same
 * position in oEmlIndexs. Progress raised by cDBX is passed on through ShowParseProgress. The
 * results stay in EmlList until the next Parse or Dispose, and Dispose also disposes the cDBX.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElreTia
{
    /// <summary>
    /// dbx 파일 파서
    /// </summary>
    public class cDBXParser : IDisposable
    {
        #region ::::: Outlook Events :::::
        public delegate void delShowParseProgress(ElreTia.cProgressEventArg oProgress);
        /// <summary>
        /// Raised from DBX_ShowParseProgress, only while a cDBX created inside Parse(string) is
        /// reporting progress.
        /// </summary>
        public event delShowParseProgress ShowParseProgress;
        #endregion

        #region ::::: Variable Declaration :::::
        /// <summary>
        /// Always ends with the suffix the DBXFilePath setter appends, so DBXFilePathName can join
        /// path and name without adding a separator.
        /// </summary>
        private string sDBXFilePath;
        private string sDBXFileName;
        /// <summary>
        /// Null until a read succeeds, reset to null at the start of every Parse(string), and
        /// cleared by Dispose.
        /// </summary>
        private List<ElreTia.cEml> lstEml;
        /// <summary>
        /// Created lazily by Parse(string) and kept across calls, so its progress handler is
        /// attached only once.
        /// </summary>
        private ElreTia.cDBX m_oDBX;
        private ElreTia.cLogger oLogger;
        #endregion

        private void InitLogger()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            oLogger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223340408);
        }

        /// <summary>
        /// dbx 파일 경로
        /// </summary>
        /// 
        public string DBXFilePath
        {
            get { return sDBXFilePath; }
            set
            {
                // A null value throws NullReferenceException on EndsWith, because the field is
                // assigned before the check runs.
                sDBXFilePath = value;
                if (!sDBXFilePath.EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017366506)))
                    sDBXFilePath += cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701442793);
            }
        }
        /// <summary>
        /// dbx 파일 이름
        /// </summary>

        public string DBXFileName
        {
            get { return sDBXFileName; }
            set { sDBXFileName = value; }
        }
        /// <summary>
        /// dbx 파일 전체 경로 
        /// </summary>

        public string DBXFilePathName
        {
            // Plain concatenation with no separator added; if DBXFilePath was never set, the null
            // path counts as empty and the result is just the file name.
            get { return sDBXFilePath + sDBXFileName; }
        }

        /// <summary>
        /// Parsing 결과
        /// </summary>
        public List<ElreTia.cEml> EmlList
        {
            // Null before the first successful parse, after a failed validation or read, and after
            // Dispose.
            get { return lstEml; }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public cDBXParser()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            m_oDBX = null;
            //
            oLogger = new cLogger();
            InitLogger();
        }

        /// <summary>
        /// 파일 파싱
        /// </summary>
        /// <returns></returns>
        public bool Parse()
        {
            bool bResult = true;

            try
            {
                // Parse(string) already catches its own exceptions, so this catch only handles a
                // failure while building DBXFilePathName.
                return Parse(DBXFilePathName);
            }
            catch (Exception ex)
            {
                bResult = false;
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1396228710), ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// 파일 파싱
        /// </summary>
        /// <param name="sDBXFilePathName"></param>
        /// <returns></returns>
        public bool Parse(string sDBXFilePathName)
        {
            bool bResult = true;
            ElreTia.cEmlParser oEmlParser = null;

            try
            {
                // The handler is attached only when this method creates the instance, so a cDBX
                // assigned through the oDBX property has its progress relayed only if it was
                // attached earlier.
                if (m_oDBX == null)
                {
                    m_oDBX = new cDBX();
                    m_oDBX.ShowParseProgress += new cDBX.delShowParseProgress(DBX_ShowParseProgress);
                }

                // Cleared first so that a failed validation or read leaves EmlList null rather
                // than holding the previous file's results.
                lstEml = null;
                m_oDBX.DBXFilePathName = sDBXFilePathName;
                if (m_oDBX.ValidDBX)  // 정상 dbx 유무 확인
                {
                    if (m_oDBX.Read())   // 읽어오기.
                    {
                        oEmlParser = new cEmlParser();
                        lstEml = new List<cEml>();
                        int nIndex = 0;

                        // oDBX is the property over m_oDBX, so this walks the items Read just
                        // loaded, in order.
                        foreach (var sEml in oDBX.oEmls)   // 읽어온 eml file list
                        {
                            // Every item is given the dbx file's own name and directory; nothing
                            // here derives a separate name per item.
                            oEmlParser.EmlFileName = Path.GetFileName(sDBXFilePathName);
                            oEmlParser.EmlFilePath = Path.GetDirectoryName(sDBXFilePathName);
                            cEml oEml = oEmlParser.Parse(sEml);  // 파싱 -> cEml 리턴 
                            // nIndex walks oEmlIndexs in step with oEmls, so oEmlIndexs must have
                            // at least as many entries; if it is shorter, the exception lands in
                            // the catch, the method returns false, and EmlList keeps the items
                            // added so far.
                            oEml.EmlIndex = oDBX.oEmlIndexs[nIndex++];
                            lstEml.Add(oEml);

                        } // foreach file list
                    } // end read dbx
                    else bResult = false;
                } // end valid dbx
                else bResult = false;
            }
            catch (Exception ex)
            {
                bResult = false;
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -277412922), ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the cEmlParser never outlives one call.
                if (oEmlParser != null)
                {
                    oEmlParser.Dispose();
                    oEmlParser = null;
                }
            }

            return bResult;
        }

        private void DBX_ShowParseProgress(ElreTia.cProgressEventArg oProgress)
        {
            if (ShowParseProgress != null) ShowParseProgress(oProgress);
        }

        /// <summary>
        /// dbx 객체
        /// </summary>
        public cDBX oDBX
        {
            get { return m_oDBX; }

            set { m_oDBX = value; }
        }

        /// <summary>
        /// 해제
        /// </summary>
        public void Dispose()
        {
            // Clears the list before dropping it, so any caller still holding EmlList sees it
            // emptied.
            if (lstEml != null) { lstEml.Clear(); lstEml = null; }

            if (m_oDBX != null)
            {
                m_oDBX.Dispose();
                m_oDBX = null;
            }
        }
    } // end dbx parse.
}
