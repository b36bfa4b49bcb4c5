using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ElreTia
{
    /// <summary>
    /// Redacts matched identities, either by overwriting bytes in a plain file or by rewriting the
    /// text of XML nodes. One instance keeps per-run state in fields, so calls should not overlap.
    /// </summary>
    public class cContentUpdater : IDisposable
    {
        public const char m_defRedactChar = 'X';
        #region Events
        public delegate void delUpdateProgress(cProgressEventArg oProgress);
        /// <summary>
        /// Explicit accessors store handlers in m_oUpdateProgress, which the update methods invoke
        /// directly after a null check.
        /// </summary>
        public event delUpdateProgress UpdateProgress
        {
            add { m_oUpdateProgress += value; }
            remove { m_oUpdateProgress -= value; }
        }
        #endregion
        #region Private Data Members
        /// <summary>
        /// Character that would be used for redaction.
        /// </summary>
        char m_redactChar;
        /// <summary>
        /// The path of the file whose contents are to be updated.
        /// </summary>
        string m_filePathName;
        /// <summary>
        /// The flag to stop the updating process.
        /// </summary>
        bool m_stop;
        /// <summary>
        /// Needed for logging.
        /// </summary>
        cLogger m_oLogger;
        /// <summary>
        /// The file stream of the file whose contents are to be updated.
        /// </summary>
        FileStream m_oFileStream;
        /// <summary>
        /// The chaacter output file stream of the source update outfile.
        /// </summary>
        StreamWriter m_soStreamWriter;
        /// <summary>
        /// The character input file stream of the source file.
        /// </summary>
        StreamReader m_sReader;
        /// <summary>
        /// The binary stream for reading the selected document type for finding its BOM.
        /// </summary>
        BinaryReader m_binReader;
        /// <summary>
        /// Needed for sending updating progress info to subscribers.
        /// </summary>
        delUpdateProgress m_oUpdateProgress;
        /// <summary>
        /// The progress update EventArgs.
        /// </summary>
        cProgressEventArg m_oProgress;
        XmlNode m_oRelative;
        char[] _charsToTrim;
        int count;
        string documentXmlData;
        string[] aDocumentXmlData;
        int progresscount;
        private static string error = string.Empty;
        int m_maxLimit;
        string mergePattern;       
        Dictionary<int, string> d_Data;
        List<string> lstData;
        int progressCount;
        #endregion
        #region Properties
        /// <summary>
        /// Sets or gets the filepath name.
        /// </summary>
        public string FilePathName
        {
            get { return m_filePathName; }
            set { m_filePathName = value; }
        }
        /// <summary>
        /// Sets or reads the Stop flag that is used to indicate
        /// to the updater that it should stop updating the file.
        /// </summary>
        public bool Stop
        {
            get { return m_stop; }
            set { m_stop = value; }
        }
        /// <summary>
        /// Sets or gets the redacted character value.
        /// </summary>
        public char RedactChar
        {
            get { return m_redactChar; }
            set { m_redactChar = value; }
        }
        /// <summary>
        /// It sets or gets the maximum limit for redacting the body.
        /// </summary>
        public int MaxIdentitiesCount
        {
            get { return m_maxLimit; }
            set { m_maxLimit = value; }
        }
        /// <summary>
        /// Sets up the logging.
        /// </summary>
        void InitLog()
        {
            m_oLogger.Logging = cGlobal.Logging;
            m_oLogger.Area = cGlobal.Area;
            m_oLogger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("+2" +
                                                          "1@>;0F:" +
                                                          "38B:5="); 
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The constructor that initializes the instance members.
        /// </summary>
        public cContentUpdater()
        {
            m_filePathName = string.Empty;
            m_stop = false;
            m_oLogger = new cLogger();
            m_oFileStream = null;
            m_soStreamWriter = null;
            m_sReader = null;
            m_binReader = null;
            m_oRelative = null;
            _charsToTrim = new char[] { '~' };
            count = 0;
            documentXmlData = string.Empty;
            aDocumentXmlData = null;
            progresscount = 0;         
            // A value of -1 means no limit on the number of redactions.
            m_maxLimit = -1;
            mergePattern = string.Empty;
            progressCount = 0;
            d_Data = new Dictionary<int, string>();
            lstData = new List<string>();
            InitLog();
            try
            {
                // The default character is applied unless RedactChar is set afterwards.
                m_redactChar = m_defRedactChar;
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("X1W\\eaY\\]q"),
                    ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// This method basically iterates through the list of words/strings in 
        /// lstContents and redacts the part of the file specified in the 
        /// filepath name
        /// </summary>
        /// <param name="lstContents">The list of contents to be redacted.</param>
        /// <returns>True or False depending on whether the file was updated or not.</returns>
        public bool Update(List<string> lstContents)
        {
            bool success = true;
            bool flag = false;
            int totalchars;
            Encoding encoding;
            byte[] byteOrderMarkUtf8;
            int indexCounter;
            string text;
            int nProgress;
            string mergePattern;
            string mergeString;
            MatchCollection aMatches;
            try
            {
                if (File.Exists(m_filePathName))
                {
                    // Progress is scaled to the limit when one is set. Otherwise it is scaled to
                    // the number of identities, which is not the number of matches found.
                    totalchars = m_maxLimit;
                    if (totalchars <= 0)
                    {
                        totalchars = lstContents.Count;
                    }
                    encoding = cGlobal.GetEncoding(m_filePathName);
                    byteOrderMarkUtf8 = encoding.GetPreamble();
                    // The preamble is skipped by File.ReadAllText, so its length has to be added
                    // back to every seek offset.
                    indexCounter = byteOrderMarkUtf8.Length;
                    text = File.ReadAllText(m_filePathName, encoding);
                    // The file is read whole first and then reopened for writing, so match
                    // positions refer to the original text while bytes are overwritten in place.
                    // FileShare.None keeps other processes from opening the file during the
                    // rewrite.
                    m_oFileStream = new FileStream(m_filePathName, FileMode.Open,
                        FileAccess.ReadWrite, FileShare.None);
                    m_soStreamWriter = new StreamWriter(m_oFileStream);
                    m_oProgress = new cProgressEventArg();
                    m_oProgress.Progress = 0;
                    m_oProgress.MaxLimit = totalchars;
                    m_oProgress.StartTime = DateTime.Now;
                    m_oProgress.Path = Path.GetDirectoryName(m_filePathName);
                    m_oProgress.FileName = Path.GetFileName(m_filePathName);
                    nProgress = 0;
                    if (m_oUpdateProgress != null)
                    {
                        m_oUpdateProgress(m_oProgress);
                    }
                    mergePattern = string.Empty;
                    foreach (string aContent in lstContents)
                    {
                        // Regex.Escape makes each identity match literally, so dots, plus signs or
                        // brackets in a name are not read as pattern syntax.
                        mergeString = Regex.Escape(aContent);
                        if (!string.IsNullOrEmpty(mergePattern))
                        {
                            mergePattern = mergePattern + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("x") + mergeString;
                        }
                        else
                        {
                            mergePattern = mergeString;
                        }
                    }
                    // A single combined pattern finds every identity in one pass. Matches come
                    // back in text order and never overlap, and the match is case-insensitive.
                    aMatches = Regex.Matches(text, mergePattern, RegexOptions.IgnoreCase);
                    if (aMatches != null)
                    {
                        if (aMatches.Count > 0)
                        {
                            foreach (Match oMatch in aMatches)
                            {
                                // The limit flag is tested at the top of the next iteration. So
                                // the redaction that reaches the limit is still written and
                                // flushed, and the loop ends before the following match.
                                if (m_stop || flag)
                                {
                                    m_soStreamWriter.Close();
                                    m_soStreamWriter.Dispose();
                                    m_oFileStream.Close();
                                    m_oFileStream.Dispose();
                                    break;
                                }
                                int nIndex = -1;
                                string sSubst = string.Empty;
                                string text2 = oMatch.Value;
                                byte[] bytes = encoding.GetBytes(text2);
                                int byteCount = bytes.Length;
                                bytes = null;
                                // The mask must take as many bytes as the match. In UTF-8 a
                                // character may take several bytes, so the mask is padded to the
                                // byte count of the match; in the other encodings every character
                                // of the match and of the mask takes the same width, so it is
                                // padded to the character count.
                                if (encoding != Encoding.UTF8)
                                {
                                    sSubst = sSubst.PadLeft(text2.Length, m_redactChar);
                                }
                                else
                                {
                                    sSubst = sSubst.PadLeft(byteCount, m_redactChar);
                                }
                                nIndex = oMatch.Index;
                                // Matches inside a larger word are skipped and are not counted
                                // toward progress or the limit.
                                if (IsWholeWord(text, text2, nIndex)) // Word boundary information so that we don't hide words that contain the string we are searching for within them.
                                {
                                    byte[] bytes2 = Encoding.Default.GetBytes(sSubst);
                                    byte[] bytes3 = Encoding.Convert(Encoding.Default, encoding, bytes2);
                                    char[] chars = Encoding.Default.GetChars(bytes3);
                                    byte[] bytes4 = encoding.GetBytes(text.Substring(0, nIndex));
                                    int byteCount2 = bytes4.Length;
                                    bytes4 = null;
                                    // The byte offset is the encoded length of all text before the
                                    // match plus the preamble length. For example, in a UTF-8 file
                                    // with a 3-byte preamble and a match at character 10 preceded
                                    // by ASCII only, the write starts at byte 13. Characters
                                    // before the match that encode to several bytes move the
                                    // offset by more than one per character.
                                    m_oFileStream.Seek((long)(byteCount2 + indexCounter), SeekOrigin.Begin);
                                    m_soStreamWriter.Write(chars);
                                    // Each mask is flushed at once because the next match needs a
                                    // fresh seek. Unflushed data would otherwise land at the wrong
                                    // offset.
                                    m_soStreamWriter.Flush();
                                    m_oProgress.Progress = m_oProgress.Progress + 1;
                                }
                                // A limit of zero or less means there is no cap, and every
                                // whole-word match is redacted.
                                if (m_maxLimit > 0)
                                {
                                    if (m_oProgress.Progress >= m_maxLimit)
                                    {
                                        flag = true;
                                    }
                                }
                                // Listeners are notified only when the percentage changes, not on
                                // every match.
                                if (m_oProgress.ProgressPercentage != nProgress)
                                {
                                    if (m_oUpdateProgress != null)
                                    {
                                        m_oUpdateProgress(m_oProgress);
                                    }
                                }
                                nProgress = m_oProgress.ProgressPercentage;
                            }
                            // When the loop ran to the end, progress is forced to its maximum so
                            // listeners always see completion. It is skipped after a stop or when
                            // the limit was hit.
                            if (!m_stop && !flag)
                            {
                                m_oProgress.Progress = m_oProgress.MaxLimit;
                                if (m_oUpdateProgress != null)
                                {
                                    m_oUpdateProgress(m_oProgress);
                                }
                            }
                        }
                    }
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("80B=5=XK3;8H:FX3:="),
                          ex.Message);
                success = false;
            }
            finally
            {
                // The streams are always closed here, including after an exception or an early
                // break. Closing an already closed stream is harmless.
                if (m_soStreamWriter != null)
                {
                    m_soStreamWriter.Close();
                    m_soStreamWriter.Dispose();
                }
                if (m_oFileStream != null)
                {
                    m_oFileStream.Close();
                    m_oFileStream.Dispose();
                }
            }
            return success;
        }
        /// <summary>
        /// This method performs the actual redaction of a .docx MS Office 
        /// 2007/2010 document xml file.
        /// The contents to be redacted are merged into a single regex pattern,
        /// then the document xml is traversed and redacted by WriteDocumentXml.
        /// Redaction
        /// -----------
        ///     The documentXmlData collected from a paragraph is searched using a regex class and the 
        /// contents replaced by the redaction character in the range index,
        /// index + length.
        ///     The redacted text is then split back into the pieces collected from
        /// the XmlNodes and written back to their inner texts.
        /// </summary>
        /// <param name="lstContents">The list of contents to be redacted.</param>
        /// <returns>True or False depending on whether the file was updated or not.</returns>
        public bool UpdateWord2007(List<string> lstContents)
        {
            string tempdir = string.Empty;
            bool success = true;
            int totalchars;
            try
            {
                if (File.Exists(m_filePathName))
                {
                    totalchars = m_maxLimit;
                    if (totalchars <= 0)
                    {
                        totalchars = lstContents.Count;
                    }
                    m_oProgress = new cProgressEventArg();
                    m_oProgress.Progress = 0;
                    m_oProgress.MaxLimit = totalchars;
                    m_oProgress.StartTime = DateTime.Now;
                    m_oProgress.Path = Path.GetDirectoryName(m_filePathName);
                    m_oProgress.FileName = Path.GetFileName(m_filePathName);
                    progressCount = 0;
                    if (m_oUpdateProgress != null)
                    {
                        m_oUpdateProgress(m_oProgress);
                    }
                    foreach (string aContent in lstContents)
                    {
                        // A stop requested while the pattern is being built leaves it with only
                        // the identities added so far. The document is still processed afterwards.
                        if (m_stop)
                        {
                            break;
                        }
                        string mergeString = Regex.Escape(aContent);
                        // mergePattern here is the instance field and is never cleared, so
                        // repeated calls on one instance extend the earlier pattern.
                        if (!string.IsNullOrEmpty(this.mergePattern))
                        {
                            this.mergePattern = this.mergePattern + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("x") + mergeString;
                        }
                        else
                        {
                            this.mergePattern = mergeString;
                        }
                    }
                    success = WriteDocumentXml();
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("vqrr~kxky0_~~oq:5=9>FX6>F"),
                    ex.Message);
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Loads the document xml, redacts the body contents and saves it back.
        /// </summary>
        /// <returns>True if the document was processed, false otherwise.</returns>
        public bool WriteDocumentXml()
        {
            bool flag = true;
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities in the document are not fetched.
                xmlDocument.XmlResolver = null;
                // Whitespace is preserved so that the text of space-only runs keeps its length and
                // the saved file keeps its layout.
                xmlDocument.PreserveWhitespace = true;
                xmlDocument.Load(m_filePathName);
                XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
                xmlNamespaceManager.AddNamespace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("w"), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("wDD0>2eB:<>2<tgX3Vj^1BSZ|X=?|D1"));
                XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("_0Rssu_23342:"), xmlNamespaceManager);
                if (xmlNode == null)
                {
                    return false;
                }
                // The counters are reset so that each call starts a fresh traversal.
                this.progresscount = 0;
                this.count = 0;
                TraverseNode(xmlNode);
                xmlDocument.Save(m_filePathName);
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("X1W\\eaY\\][h]Wb\\VaabQ"),
                    ex.Message);
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// This method redacts the matches in the collected paragraph text and
        /// splits the redacted text back into the pieces collected from the nodes.
        /// </summary>
        /// <returns>True if anything was redacted, false otherwise.</returns>
        private bool RedactDocumentData()
        {
            bool success = false;
            // A limit already reached in an earlier paragraph holds from the first match on.
            bool flag = m_maxLimit > 0 && m_oProgress.Progress >= m_maxLimit;
            // An empty paragraph has nothing to search, so it returns false without touching
            // progress.
            if (!string.IsNullOrEmpty(this.documentXmlData))
            {
                try
                {
                    string text = this.documentXmlData;
                    MatchCollection aMatches = Regex.Matches(text, this.mergePattern, RegexOptions.IgnoreCase);
                    if (aMatches != null)
                    {
                        if (aMatches.Count > 0)
                        {
                            foreach (Match oMatch in aMatches)
                            {
                                // Here a stop or the limit ends the matching and closes nothing.
                                // Masks already applied to this paragraph are still split back.
                                if (m_stop || flag)
                                {
                                    break;
                                }
                                int nIndex = -1;
                                string sSubst = string.Empty;
                                string text2 = oMatch.Value;
                                sSubst = sSubst.PadLeft(oMatch.Length, m_redactChar);
                                nIndex = oMatch.Index;
                                if (IsWholeWord(text, text2, nIndex))
                                {
                                    // Remove and then Insert a mask of the same length keeps the
                                    // text length fixed. Later match indexes stay valid, and the
                                    // text can be cut back by the original piece lengths.
                                    text = text.Remove(oMatch.Index, oMatch.Length);
                                    text = text.Insert(oMatch.Index, sSubst);
                                    success = true;
                                    m_oProgress.Progress = m_oProgress.Progress + 1;
                                }
                                if (m_maxLimit > 0)
                                {
                                    if (m_oProgress.Progress >= m_maxLimit)
                                    {
                                        flag = true;
                                    }
                                }
                                if (m_oProgress.ProgressPercentage != progressCount)
                                {
                                    if (m_oUpdateProgress != null)
                                    {
                                        m_oUpdateProgress(m_oProgress);
                                    }
                                }
                                progressCount = m_oProgress.ProgressPercentage;
                            }
                            if (success)
                            {
                                // The redacted paragraph is cut back into pieces with the same
                                // lengths as the ones collected. For example, the pieces "Jo" and
                                // "hn Smith" yield a 2-character piece and an 8-character piece,
                                // so a name spread over several runs is masked in each run.
                                for (int i = 0; i < this.lstData.Count; i++)
                                {
                                    // d_Data is keyed by piece index. It must be cleared after
                                    // each paragraph, or Add throws on a duplicate key.
                                    d_Data.Add(i, text.Substring(0, this.lstData[i].Length));
                                    text = text.Remove(0, this.lstData[i].Length);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("x4~{4}5{8EjCA?3FCtm="),
                        ex.Message);
                    success = false;
                }
            }
            return success;
        }
        /// <summary>  
        /// This method recursively traverses an XmlNode and collects the texts
        /// of each paragraph. When a paragraph is complete its text is redacted
        /// and the redacted pieces are written back to the nodes.
        /// </summary>
        /// <param name="oParent">The node whose children are traversed.</param>
        private void TraverseNode(XmlNode oParent)
        {
            // Only element nodes are descended into. Text, whitespace and comment nodes are left
            // as they are.
            if (oParent != null && oParent.NodeType == XmlNodeType.Element)
            {
                try
                {
                    foreach (XmlNode xmlNode in oParent.ChildNodes)
                    {
                        // This branch runs for the last child of its parent when that child has
                        // the given local name. It flushes the text gathered so far before that
                        // node is handled.
                        if (xmlNode.LocalName.Equals(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("x4~{4}5{8EjG9@6:GBYt")) && xmlNode.NodeType == XmlNodeType.Element && xmlNode.NextSibling == null)
                        {
                            progresscount++;
                            if (this.m_oRelative != null)
                            {
                                if (RedactDocumentData())
                                {
                                    this.count = 0;
                                    bool flag = UpdateNodes(m_oRelative.ChildNodes);
                                    this.count = 0;
                                    this.documentXmlData = string.Empty;
                                    this.lstData.Clear();
                                    d_Data.Clear();
                                }
                            }
                        }
                        if (xmlNode.NodeType == XmlNodeType.Element)
                        {
                            string localName = xmlNode.LocalName;
                            if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("@2{xwv~tq3ue"))
                            {
                                // The paragraph text is the concatenation of its pieces, and
                                // lstData keeps each piece separately in document order.
                                // UpdateNodes relies on that same order to match pieces to nodes.
                                this.documentXmlData = this.documentXmlData + xmlNode.InnerText;
                                this.lstData.Add(xmlNode.InnerText);
                                // The grandparent of the text node is remembered as the root whose
                                // children are rewritten once the collected text is redacted.
                                this.m_oRelative = oParent.ParentNode;
                            }
                            else if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("=dwqtek~0z") || localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("epqr~})*"))
                            {
                                // Line and tab style elements add a placeholder piece. This keeps
                                // the character offsets of the concatenated text aligned with the
                                // piece list.
                                this.documentXmlData = this.documentXmlData + Environment.NewLine;
                                this.lstData.Add(Environment.NewLine);
                            }
                            else if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("~3}rs}20"))
                            {
                                this.documentXmlData = this.documentXmlData + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(" ");
                                this.lstData.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(" "));
                            }
                            else if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("0tvu1t3r6w"))
                            {
                                this.progresscount++;
                                if (this.m_oRelative != null)
                                {
                                    if (RedactDocumentData())
                                    {
                                        this.count = 0;
                                        bool flag = UpdateNodes(m_oRelative.ChildNodes);
                                        this.count = 0;
                                    }
                                }
                                // The buffers are reset before descending, so each paragraph is
                                // searched on its own and a match never spans two paragraphs.
                                this.documentXmlData = string.Empty;
                                this.lstData.Clear();
                                d_Data.Clear();
                                this.TraverseNode(xmlNode);
                            }
                            else
                            {
                                this.TraverseNode(xmlNode);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("s=\"F"),
                        ex.Message);
                }
            }
        }
        /// <summary>
        /// This method recursively traverses the XmlNodeList and updates the 
        /// inner text with redacted chars for the words to be redacted.
        /// Count variable corresponds to the count of the XmlNodeList items traversed
        /// recursively.
        /// </summary>
        /// <param name="oParent">The nodes to be updated.</param>
        /// <returns>Always true.</returns>
        private bool UpdateNodes(XmlNodeList oParent)
        {
            try
            {
                foreach (XmlNode xmlNode in oParent)
                {
                    if (xmlNode.NodeType == XmlNodeType.Element)
                    {
                        string localName = xmlNode.LocalName;
                        if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("r1c`ah_edUWhh]%$$.&0+-2+01\"$2562/") || localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("k<fgfaibF@poqf*))&/*-,01+"))
                        {
                            string newLine = Environment.NewLine;
                            // A node is overwritten only when the stored piece equals what the
                            // node held and the redacted piece differs, so unchanged runs are left
                            // alone.
                            if (this.lstData[count] == newLine && this.lstData[count] != this.d_Data[count])
                            {
                                xmlNode.InnerText = this.d_Data[count];
                            }
                            // count advances for every node of these kinds whether or not it was
                            // rewritten. This keeps it in step with the order in which
                            // TraverseNode added pieces.
                            this.count++;
                        }
                        else if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("~59"))
                        {
                            string space = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(" ");
                            if (this.lstData[count] == space && this.lstData[count] != this.d_Data[count])
                            {
                                xmlNode.InnerText = this.d_Data[count];
                            }
                            this.count++;
                        }
                        else if (localName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("0tvu1t3r6w"))
                        {
                            if (this.lstData[count] == xmlNode.InnerText && this.lstData[count] != d_Data[count])
                            {
                                xmlNode.InnerText = d_Data[count];
                            }
                            this.count++;
                        }
                        if (xmlNode.HasChildNodes)
                        {
                            this.UpdateNodes(xmlNode.ChildNodes);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("X~asxu3se{07/svzzk\"k3svyyub2tr|zy6"),
                    ex.Message);
            }
            // Exceptions are logged and swallowed here, so callers always receive true.
            return true;
        }
        /// <summary>
        /// Searches for instances of the search text pattern within the sSearch text,
        /// specified at lPos. Returns true if a match is found that is not part of a larger
        /// word. Returns false if the match is at the start or end of a larger word.
        /// </summary>
        /// <param name="sSearch">The text that was searched.</param>
        /// <param name="sPattern">The matched text.</param>
        /// <param name="nPos">The position of the match.</param>
        /// <returns>True if the match is a whole word.</returns>
        private bool IsWholeWord(string sSearch, string sPattern, int nPos)
        {
            bool success = true;
            string text;
            string text2;
            bool isStartBoundary;
            bool isEndBoundary;
            int num;
            int num2;
            try
            {
                text = string.Empty;
                text2 = string.Empty;
                isStartBoundary = true;
                isEndBoundary = true;
                num = -1;
                num2 = -1;
                // At position 0 there is no preceding character, so the start counts as a
                // boundary. The same applies at the end of the text.
                if (nPos > 0)
                {
                    text = sSearch.Substring(nPos - 1, 1);
                    text = text.ToLower();
                    num = (int)text[0];
                }
                if (sSearch.Length > nPos + sPattern.Length)
                {
                    text2 = sSearch.Substring(nPos + sPattern.Length, 1);
                    text2 = text2.ToLower();
                    num2 = (int)text2[0];
                }
                // Only ASCII letters and digits after lowercasing count as word characters. An
                // underscore, hyphen or accented letter next to a match counts as a boundary. For
                // example, "Ann" inside "Annabel" is rejected because the following 'a' is code
                // 97.
                if ((num >= 97 & num <= 122) || (num >= 48 & num <= 57))
                {
                    isStartBoundary = false;
                }
                if ((num2 >= 97 & num2 <= 122) || (num2 >= 48 & num2 <= 57))
                {
                    isEndBoundary = false;
                }
                // If an exception is thrown, success stays true and the match is treated as a
                // whole word.
                success = (isStartBoundary & isEndBoundary);
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("b_c`e0gfdd{xt*%w`}~ac\"$"),
                    ex.Message);
            }
            return success;
        }
        /// <summary>
        /// Performs interface cleanup, including object disposal.
        /// </summary>
        public void Dispose()
        {
            // Dispose only drops references. The streams are already closed in the finally block
            // of Update.
            if (m_oLogger != null)
            {
                m_oLogger = null;
            }
            if (m_oFileStream != null)
            {
                m_oFileStream = null;
            }
            if (m_soStreamWriter != null)
            {
                m_soStreamWriter = null;
            }
            if (m_oProgress != null)
            {
                m_oProgress = null;
            }
        }
    }
}
