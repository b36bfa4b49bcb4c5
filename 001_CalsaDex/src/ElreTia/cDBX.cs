using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace ElreTia
{
  /// <summary>
  /// Class to read *.DBX file and obtain properties such as number of email messages inside, headers and messages separated.
  /// 2014/11/11 - Added string search/redaction check if the ASCII character before and after the string index is alphanumeric.
  /// </summary>
  public class cDBX : IDisposable
  {
    #region Class Level Variable(s)

    private cProgressEventArg m_oProgress;
    private string m_sDBXFilePathName;
    private FileStream m_oFileStream;
    private BinaryReader m_oBinaryReader;
    private BinaryWriter m_oBinaryWriter;
    private ulong m_ulFileSize;
    private int m_nMessageCount;
    private int m_nCapacity;
    private bool m_bValidDBX;
    private bool m_bCaseSensitiveSearch;
    private List<int> m_lstEmlIndexes;
    private HashSet<int> m_hsVisitedNodes;
    private List<string> m_lstEmls;
    private cLogger m_oLogger;
    private int m_nMaxIdentitiesCount;
    private int m_nSearchEmlIndex;


    #endregion class level variables

    #region Event Definitions

    public event delShowParseProgress ShowParseProgress;
    public event delUpdateProgress UpdateProgress;

    #endregion event definitions

    #region Additional Class Methods

    private void InitLogger()
    {
      m_oLogger.Logging = cGlobal.Logging;
      m_oLogger.Area = cGlobal.Area;
      m_oLogger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1969422996);
    }

    #endregion additional class methods

    #region Class Properties
    public int MaxIdentitiesCount {
      set { m_nMaxIdentitiesCount = value; }
      get { return m_nMaxIdentitiesCount; }
    }
    public string DBXFilePathName
    {
      set { m_sDBXFilePathName = value; }
      get { return m_sDBXFilePathName; }
    }
    public FileStream oFileStream
    {
      set { m_oFileStream = value; }
      get { return m_oFileStream; }
    }
    public BinaryReader oBinaryReader
    {
      set { m_oBinaryReader = value; }
      get { return m_oBinaryReader; }
    }
    public BinaryWriter oBinaryWriter
    {
      set { m_oBinaryWriter = value; }
      get { return m_oBinaryWriter; }
    }
    public ulong FileSize
    {
      set { m_ulFileSize = value; }
      get { return m_ulFileSize; }
    }
    public int MessageCount
    {
      set { m_nMessageCount = value; }
      get
      {
        // A file that cannot be opened, or holds no DBX header, counts no messages.
        if (m_oBinaryReader == null && !CheckDBXFile())
        {
          return m_nMessageCount;
        }
        
        m_oBinaryReader.BaseStream.Seek(196, SeekOrigin.Begin);
        m_nMessageCount = m_oBinaryReader.ReadInt32();

        return m_nMessageCount;
      }
    }
    public int Capacity
    {
      set { m_nCapacity = value; }
      get { return m_nCapacity; }
    }
    public bool ValidDBX
    {
      set { m_bValidDBX = value; }
      get { return m_bValidDBX; }
    }
    public List<string> oEmls
    {
      set { m_lstEmls = value; }
      get { return m_lstEmls; }
    }
    public List<int> oEmlIndexs
    {
      set { m_lstEmlIndexes = value; }
      get { return m_lstEmlIndexes; }
    }
    public bool CaseSensitiveSearch 
    {
      set { m_bCaseSensitiveSearch = value; }
      get { return m_bCaseSensitiveSearch; }
    }
    #endregion class properties

    #region Constructor/Deconstructor

    public cDBX()
    {
      TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
      m_oLogger = new cLogger();
      m_nMaxIdentitiesCount = -1;
      m_nSearchEmlIndex = -1;
      InitLogger();
      m_sDBXFilePathName = string.Empty;
      m_oFileStream = null;
      m_ulFileSize = 0;
      m_nMessageCount = 0;
      m_nCapacity = 0;
      m_bValidDBX = true;
      m_lstEmls = null;
    }

    ~cDBX()
    {
      Dispose(false);
    }

    #endregion Constructor/Deconstructor

    #region Private Methods

    /// <summary>
    /// This method opens the *.DBX file set in DBXFilePathName and validates its header.
    /// </summary>
    private bool CheckDBXFile()
    {
      bool bResult = true;
      try
      {
        bResult = OpenDBXFile(m_sDBXFilePathName);

      }
      catch (Exception oExec)
      {
        bResult = false;
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1751733185), oExec.Message);
      }

      return bResult;
    }

    private bool OpenDBXFile(string sPathName)
    {
      bool bResult = true;
      uint[] uiSignature = new uint[4];
      
      try
      {
        m_lstEmls = new List<string>();
        m_lstEmlIndexes = new List<int>();

        m_oFileStream = new System.IO.FileStream(sPathName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
        m_oBinaryReader = new System.IO.BinaryReader(m_oFileStream);
        m_ulFileSize = (ulong)(new FileInfo(sPathName).Length);

        if (m_oBinaryReader != null)
        {
          m_oBinaryReader.BaseStream.Seek(0, SeekOrigin.Begin);

          uiSignature[0] = m_oBinaryReader.ReadUInt32(); //1st dword of signature
          uiSignature[1] = m_oBinaryReader.ReadUInt32(); //2nd dword of signature
          uiSignature[2] = m_oBinaryReader.ReadUInt32(); //3rd dword of signature
          uiSignature[3] = m_oBinaryReader.ReadUInt32(); //4th dword of signature
          
          if (uiSignature[0] == 4262637007 && uiSignature[1] == 1869938117 && uiSignature[2] == 298967910 && uiSignature[3] == 3221245594)
          {
            m_bValidDBX = true;
          }
          else
            m_bValidDBX = false;

          bResult = m_bValidDBX;
        }
      }
      catch (Exception oExec)
      {
        if (m_oBinaryReader != null)
        { m_oBinaryReader.Close(); }
        if (oFileStream != null)
        {
          oFileStream.Close();
          oFileStream.Dispose();
        }

        bResult = false;

        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -545997502), oExec.Message);
      }
      return bResult;
    }

    private bool ReadIndexTree(int nOffset)
    {
      bool bResult = true;
      char cCount = '\0';
      int nChildOffset, nChildCount, nIdx, nEmlIndex;

      try
      {
        if (nOffset > 0 && m_ulFileSize > (uint)nOffset)
        {
          if (m_hsVisitedNodes == null)
          {
            m_hsVisitedNodes = new HashSet<int>();
          }

          if (!m_hsVisitedNodes.Add(nOffset))
          {
            return false;
          }

          m_oProgress.Progress++;

          if (ShowParseProgress != null)
          {
            ShowParseProgress(m_oProgress);
          }

          m_oBinaryReader.BaseStream.Seek(nOffset + 8, SeekOrigin.Begin);
          nChildOffset = m_oBinaryReader.ReadInt32();
          m_oBinaryReader.BaseStream.Seek(5, SeekOrigin.Current);
          cCount = m_oBinaryReader.ReadChar();
          m_oBinaryReader.BaseStream.Seek(2, SeekOrigin.Current);
          nChildCount = m_oBinaryReader.ReadInt32();

          if (nChildCount > 0)
          {
            if (!(ReadIndexTree(nChildOffset)))
            {
              return false;
            }
          }
          nOffset = nOffset + 24;
          m_nCapacity = cCount;

          for (nIdx = 0; nIdx < cCount; nIdx++)
          {
            m_oBinaryReader.BaseStream.Seek(nOffset, SeekOrigin.Begin);
            nEmlIndex = m_oBinaryReader.ReadInt32();
            nChildOffset = m_oBinaryReader.ReadInt32();
            nChildCount = m_oBinaryReader.ReadInt32();
            m_nMessageCount++;
            m_lstEmlIndexes.Add(nEmlIndex);

            nOffset = nOffset + 12;
            if (nChildCount > 0)
            {
              if (!(ReadIndexTree(nChildOffset)))
              {
                return false;
              }
            }
          }
        } //m_ulFileSize 
        else
        {
          bResult = false;
        }
      }
      catch (Exception)
      {
        bResult = false;
      }

      return bResult;
    }

    private bool ReadIndexes()
    {
      bool bResult = true;
      int nRootOffset, nCount;
      
      try
      {
        m_oBinaryReader.BaseStream.Seek(228, SeekOrigin.Begin);
        nRootOffset = m_oBinaryReader.ReadInt32();

        m_oBinaryReader.BaseStream.Seek(196, SeekOrigin.Begin);
        nCount = m_oBinaryReader.ReadInt32();

        if (nCount > 0)
        {
          m_oProgress.MaxLimit = nCount * 2;
          m_hsVisitedNodes = new HashSet<int>();
          bResult = ReadIndexTree(nRootOffset);
          m_hsVisitedNodes = null;
        }
        else
        {
          bResult = false;
        }
      } // try
      catch (Exception)
      {
        bResult = false;
      }
      return bResult;
    }

    private bool ReadEmails()
    {
      bool bResult = true;

      uint ulByteCount, uliTemp2;
      int iType = -1, iOffset, iOffset2, iOffset3, nIndexTable, iIndexCount; //[AIP V1.5] Changed iIndexCount to int type

      int iByteCount, iByteChars, i, j;
      byte[] baTemp;

      int iBlockOffset;
      uint ulTotalByteCount;
      StringBuilder oDBXEmail = new StringBuilder();

      try
      {
        if (m_lstEmls == null)
        {
          m_lstEmls = new List<string>();
        }

        for (i = 0; i < m_lstEmlIndexes.Count; i++)
        {
          m_oProgress.Progress++;

          if (ShowParseProgress != null)
          {
            ShowParseProgress(m_oProgress);
          }

          oDBXEmail = new StringBuilder();
          iOffset = 0;
          iOffset2 = 0;

          nIndexTable = m_lstEmlIndexes[i];
          m_oBinaryReader.BaseStream.Seek(nIndexTable + 4, SeekOrigin.Begin); //Jump to size
          iIndexCount = m_oBinaryReader.ReadInt32(); //Number of file pieces
          m_oBinaryReader.BaseStream.Seek(2, SeekOrigin.Current);
          iByteCount = m_oBinaryReader.ReadByte(); //Number of indices in the table indexed by pBlockOffset
          m_oBinaryReader.BaseStream.Seek(1, SeekOrigin.Current);

          //[AIP 1.5 fix 43] check type of index. Type 132 is direct index to block, type 4 is indirect index to block lookup table
          for (j = 0; j < iByteCount; j++)
          {
            baTemp = m_oBinaryReader.ReadBytes(5);
            baTemp[4] = 0;
            iType = baTemp[0];
            uliTemp2 = System.BitConverter.ToUInt32(baTemp, 1);
            m_oBinaryReader.BaseStream.Seek(-1, SeekOrigin.Current);

            if (iType == 132)
            {
              iOffset = (int)uliTemp2;
             
              break;
            }
            else if (iType == 4)
            {
              iOffset2 = (int)(nIndexTable + 12 + uliTemp2 + (4 * iByteCount));
              break;
            }
          }
          
          if (iOffset2 != 0)
          {
            if (iOffset == 0)
            {
              m_oBinaryReader.BaseStream.Seek(iOffset2, SeekOrigin.Begin);
              iOffset = m_oBinaryReader.ReadInt32();
            }
          }

          iBlockOffset = iOffset;
          ulTotalByteCount = 0;

          while (iBlockOffset != 0)
          {
            m_oBinaryReader.BaseStream.Seek(iBlockOffset + 8, SeekOrigin.Begin);
            ulByteCount = (uint)(m_oBinaryReader.ReadInt16());
            m_oBinaryReader.BaseStream.Seek(2, SeekOrigin.Current);
            iBlockOffset = m_oBinaryReader.ReadInt32();
            ulTotalByteCount = ulTotalByteCount + ulByteCount;

            oDBXEmail.Append(Encoding.UTF8.GetString(m_oBinaryReader.ReadBytes((int)ulByteCount)));
          }

          m_lstEmls.Add(oDBXEmail.ToString());
        } //MailCount
      }
      catch (Exception oExec)
      {
        bResult = false;
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143744560), oExec.Message);
      }
      finally
      {
        oDBXEmail = null;
      }

      return bResult;
    }

    #endregion private methods

    #region Public Methods
    /// <summary>
    /// This method is used to parse emails contained in the DBX file.
    /// When emails are parsed, they are stored in the oEmlIndexes array and can be indexed from there.
    /// </summary>
    public bool Read()
    {
      bool bResult = true;

      try
      {
        bResult = Read(m_sDBXFilePathName);
      }
      catch (Exception oExec)
      {
        bResult = false;
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521007296), oExec.Message);
      }

      return bResult;
    }

    /// <summary>
    /// This overloaded method is used to parse emails contained in the DBX file.
    /// When emails are parsed, they are stored in the oEmlIndexes array and can be indexed from there.
    /// </summary>
    public bool Read(string sDBXFilePathName)
    {
      bool bResult = true;
      
      try
      {
        m_oProgress = new cProgressEventArg(); 
        m_oProgress.Progress = 0;
        m_oProgress.StartTime = System.DateTime.Now;
        m_oProgress.Path = Path.GetDirectoryName(sDBXFilePathName);
        m_oProgress.FileName = Path.GetFileName(sDBXFilePathName);

        if (OpenDBXFile(sDBXFilePathName)) //[V1.5]  Added DBX header validation
        {
          if (ReadIndexes())
          {
            bResult = ReadEmails();
          }
          else
          {
            bResult = false;
          }
        }
        else
        {
          bResult = false;
        }
      }
      catch (Exception oExec)
      {
        bResult = false;
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1636574429), oExec.Message);
      }
      finally
      {
        if (m_oBinaryReader != null)
        { m_oBinaryReader.Close(); }
        if (oFileStream != null)
        {
          oFileStream.Close();
          oFileStream.Dispose();
        }
      }
      return bResult;
    }

    /// <summary> This overloaded method will parse the DBX file to find the email located at the provided java index number, in order to then go to that specific email
    /// to redact the requested strings.
    /// </summary>
    /// <param name="nMsgIndex">Message index number (Java index)</param>
    /// <param name="lstContents">List of strings to be  redacted</param>
    /// <returns></returns>
    public bool Redact(int nMsgIndex, List<string> lstContents)
    {
      bool bResult = true;
      try
      {
        return Redact(m_sDBXFilePathName, nMsgIndex, lstContents);
      }
      catch (Exception oExec)
      {
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1099869186), oExec.Message);
        bResult = false;
      }
      return bResult;
    }

    /// <summary> This overloaded method will parse the DBX file to find the email located at the provided java index number, in order to then go to that specific email
    /// to redact the requested strings.
    /// </summary>
    /// <param name="sDBXFilePathName">DBX file path</param>
    /// <param name="nMsgIndex">>Message index number (Java index)</param>
    /// <param name="lstContents">List of strings to be  redacted</param>
    /// <returns></returns>
    public bool Redact(string sDBXFilePathName, int nMsgIndex, List<string> lstContents)
    {
      bool bResult = true;
      string sTemp = string.Empty;
      bool bFirstString;
      int nOffsetBegin = 0;
      string sSubject = string.Empty;
      bool bSubjectModified = false;
      string sRegEx = string.Empty;
      cDBXParser oMyParser;
      cEml oEml;
      uint[] uiArray;
      uint i, uiByteCount;
      int iType, iOffset, iOffset2, nIndexTable, iIndexCount, iByteCount, j, k, l;
      byte[] baTemp;
      int iBlockOffset;
      uint uiTemp;
      string sEditedLine, sString;
      long lMark;
      int iStrPos, iRemainingByteCount;
      uint uiByteCount2;
      string sStrTemp;
      int iOldLen;
      MatchCollection oMatchCol;
      System.Text.RegularExpressions.Match oMatch;
      string sTemp2;
      byte[] baTemp2;
      short siOldLen, siNewLen;
      int nOffset;
      long llHeaderOffset;
      uint uliTemp2;
      short siType;

      try
      {
        if (m_oProgress == null)
        {
          m_oProgress = new cProgressEventArg();
        }
         
        m_oProgress.Progress = 0;
        m_oProgress.StartTime = System.DateTime.Now;
        m_oProgress.Path = Path.GetDirectoryName(sDBXFilePathName);
        m_oProgress.FileName = Path.GetFileName(sDBXFilePathName);
        m_oProgress.MaxLimit = m_nMaxIdentitiesCount; //Setting MaxLimit from MaxIdentitiesCount property, so that it can be set externally via com. Used to determine extent of work to be done for ProgressBar

        if (UpdateProgress != null)
        { UpdateProgress(m_oProgress); }
         
        #region Parse DBX file
        //[V1.1] Get Email Subject
        oMyParser = new cDBXParser();
        oMyParser.DBXFilePath = Path.GetDirectoryName(sDBXFilePathName);
        oMyParser.DBXFileName = Path.GetFileName(sDBXFilePathName);
        oMyParser.Parse();
        //Get Email Subject (in order to be able to redact the subject
        if (oMyParser.EmlList != null)
        {
          m_nSearchEmlIndex = nMsgIndex;
          oEml = oMyParser.EmlList.Find(MatchEmlIndex);

          if (oEml != null)
          {
            sSubject = oEml.Subject;
            oEml = null;
          }
        }
        oMyParser.Dispose();
        oMyParser = null;
        #endregion Parse DBX file

        #region Open file streams
        if (m_oFileStream == null || m_oBinaryWriter == null)
        {
          if (m_oFileStream != null)
          { m_oFileStream.Close(); }
          m_oFileStream = new System.IO.FileStream(sDBXFilePathName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
          m_oBinaryReader = new System.IO.BinaryReader(m_oFileStream);
          m_oBinaryWriter = new System.IO.BinaryWriter(m_oFileStream);
          m_ulFileSize = (ulong)(new FileInfo(sDBXFilePathName).Length);          
        }

        if (m_oBinaryReader != null)
        {
          m_oBinaryReader.BaseStream.Seek(0, SeekOrigin.Begin);
          uiArray = new uint[4];

          uiArray[0] = m_oBinaryReader.ReadUInt32(); //1st dword of signature
          uiArray[1] = m_oBinaryReader.ReadUInt32(); //2nd dword of signature
          uiArray[2] = m_oBinaryReader.ReadUInt32(); //3rd dword of signature
          uiArray[3] = m_oBinaryReader.ReadUInt32(); //4th dword of signature

          if (uiArray[0] == 4262637007 && uiArray[1] == 1869938117 && uiArray[2] == 298967910 && uiArray[3] == 3221245594)
          {
            m_bValidDBX = true;
          }
          else
            return false;
        } 
        #endregion open file streams

        if (m_oFileStream != null && m_bValidDBX == true)
        {
          iOffset = 0;
          iOffset2 = 0;
          m_oBinaryReader.BaseStream.Seek(nMsgIndex + 4, SeekOrigin.Begin);//Jump to size
          iIndexCount = m_oBinaryReader.ReadInt32(); //Number of file pieces[ reference 2 on MSDN MSDE DBX File Format]
          m_oBinaryReader.BaseStream.Seek(2, SeekOrigin.Current);
          iByteCount = m_oBinaryReader.ReadByte(); //Number of indices in the table indexed by pBlockOffset
          m_oBinaryReader.BaseStream.Seek(1, SeekOrigin.Current);


          //[AIP 1.5 fix 43] check type of index. Type 132 is direct index to block, type 4 is indirect index to block lookup table
          for (j = 0; j < iByteCount; j++)
          {
            baTemp = m_oBinaryReader.ReadBytes(5);
            baTemp[4] = 0;
            iType = baTemp[0];
            uiTemp = System.BitConverter.ToUInt32(baTemp, 1);
            m_oBinaryReader.BaseStream.Seek(-1, SeekOrigin.Current);

            if (iType == 132)
            {
              iOffset = (int)uiTemp;
              break;
            }
            else if (iType == 4)
            {
              iOffset2 = (int)(nMsgIndex + 12 + uiTemp + (4 * iByteCount));
              break;
            }
          }

          if (iOffset2 != 0)
          {
            if (iOffset == 0)
            {
              m_oBinaryReader.BaseStream.Seek(iOffset2, SeekOrigin.Begin);
              iOffset = m_oBinaryReader.ReadInt32();
            }
          }

          iBlockOffset = iOffset;
          uiByteCount2 = 0;
          bFirstString = true;

          while (iBlockOffset != 0)
          {
            m_oBinaryReader.BaseStream.Seek(iBlockOffset + 8, SeekOrigin.Begin);
            uiByteCount = (uint)(m_oBinaryReader.ReadInt16());
            m_oBinaryReader.BaseStream.Seek(2, SeekOrigin.Current);
            iBlockOffset = m_oBinaryReader.ReadInt32();
            uiByteCount2 += uiByteCount;
            sTemp = Encoding.ASCII.GetString(m_oBinaryReader.ReadBytes((int)uiByteCount));

            if (!m_bCaseSensitiveSearch)
            { sTemp = sTemp.ToLower(); }

            foreach (var oo in lstContents)
            {
              sEditedLine = oo; 
              sString = oo; //keep original string

              if (!string.IsNullOrEmpty(sRegEx))
              {
                sRegEx = sRegEx + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734148850) + Regex.Escape(sString);
              }
              else
              {
                sRegEx = Regex.Escape(sString);
              }

              if (!m_bCaseSensitiveSearch)
              {
                sString = sString.ToLower();
              }

              nOffset = -1;
              string sFinalString = string.Empty;
              sFinalString = sFinalString.PadLeft(sString.Length, cGlobal.RedactChar);

              lMark = m_oBinaryReader.BaseStream.Position;

              //Replace subject field first
              if (bFirstString)
              {
                nOffset = sTemp.IndexOf(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1837978836));
                bFirstString = false;
              }
 

              while ((nOffset = sTemp.IndexOf(sString, nOffset + 1)) != -1)
              {
                try
                {
                  //Verify prior/subsequent character of regex match is not either a number or a letter
                  if (IsDelimited(sTemp, sString, nOffset))
                  {
                    m_oFileStream.Seek((lMark - uiByteCount) + nOffset, SeekOrigin.Begin);
                    baTemp = Encoding.ASCII.GetBytes(sFinalString);
                    m_oBinaryWriter.Write(baTemp);
                    m_oBinaryWriter.Flush();

                    m_oProgress.Progress++;

                    if (m_oProgress.Progress > m_oProgress.MaxLimit)  //Sometimes it happens that the progress becomes greater than the max setup
                    { m_oProgress.MaxLimit = m_oProgress.Progress; }

                    if (m_oProgress.ProgressPercentage != nOffsetBegin)
                    {
                      if (UpdateProgress != null)
                      { UpdateProgress(m_oProgress); }
                    }

                    nOffsetBegin = m_oProgress.ProgressPercentage;
                  }
                }
                catch { bResult = false; }
              } //end while loop

              //special case : cross boundary
              //look at the substring made of the last n-1 characters where n is sString length
              //sTemp contains everything in current block, but not the "continuation" of the line
              //it is also possible that the string is so long that only its beginning is in the 
              //same block as the end of the line
              int nNumCharInCurBlock = -1;
              uint uiCharReadSize;
              string sSecondPartOfLine;
              string sCurLine;

              int iChunkBoundary = iBlockOffset;
              sSecondPartOfLine = string.Empty;
              nOffset = sTemp.LastIndexOf(sString[0]);
              int iLetterInRange = sString.LastIndexOf(sString[0]);
              if (iLetterInRange > 0)
              {
                if (nOffset - iLetterInRange >= 0)
                {
                  if (sTemp.Substring(nOffset - iLetterInRange, iLetterInRange + 1) == sString.Substring(0, iLetterInRange + 1))
                  {//cross boundary case
                    nOffset = nOffset - iLetterInRange;
                  }
                }
              }

              if (nOffset != -1) // found a match somewhere near the end of the line
              {
                
                //sizeof(block) - resultant nOffset  give the
                //number of characters to look in the next block
                nNumCharInCurBlock = 512 - nOffset;
                if (nNumCharInCurBlock < sString.Length) // string may actually be entirely in the next block
                {
                  m_oFileStream.Seek(lMark, SeekOrigin.Begin);

                  if (iChunkBoundary != 0)
                  {
                    m_oBinaryReader.BaseStream.Seek(iChunkBoundary + 8, SeekOrigin.Begin);
                    uiCharReadSize = (uint)(m_oBinaryReader.ReadInt16());
                    m_oBinaryReader.BaseStream.Seek(2, SeekOrigin.Current);
                    iChunkBoundary = m_oBinaryReader.ReadInt32();
                    sSecondPartOfLine = new String(m_oBinaryReader.ReadChars(sString.Length - nNumCharInCurBlock));
                    sCurLine = string.Empty;
                    sCurLine = sTemp + sSecondPartOfLine;

                    if (sCurLine.Substring(nOffset, sString.Length) == sString) //a cross boundary case
                    {
                      if (IsDelimited(sCurLine, sString, nOffset))
                      {
                        m_oFileStream.Seek(-(sString.Length - nNumCharInCurBlock), SeekOrigin.Current);
                        baTemp = Encoding.ASCII.GetBytes(sFinalString.Substring(nNumCharInCurBlock));
                        m_oBinaryWriter.Write(baTemp);
                        m_oBinaryWriter.Flush();

                        m_oFileStream.Seek((lMark - nNumCharInCurBlock), SeekOrigin.Begin);
                        baTemp = Encoding.ASCII.GetBytes(sFinalString.Substring(0, nNumCharInCurBlock));
                        m_oBinaryWriter.Write(baTemp);
                        m_oBinaryWriter.Flush();

                        m_oProgress.Progress++;

                        if (m_oProgress.Progress > m_oProgress.MaxLimit)  //Sometimes it happens that the progress becomes greater than the max setup
                        { m_oProgress.MaxLimit = m_oProgress.Progress; }

                        if (m_oProgress.ProgressPercentage != nOffsetBegin)
                        {
                          if (UpdateProgress != null)
                          {
                            UpdateProgress(m_oProgress);
                          }
                        }

                        nOffsetBegin = m_oProgress.ProgressPercentage;
                      }
                    }
                    sCurLine = string.Empty;
                  }
                } //if (nNumCharInCurBlock < ls.Length)
              }
              //end special case

              #region [1.5 get back to the block start]
              //[1.5] get back to the block start
              m_oFileStream.Seek(lMark, SeekOrigin.Begin);

              if (UpdateProgress != null)
              {
                UpdateProgress(m_oProgress);
              }
              #endregion  [1.5 get back to the block start]
            } //foreach(var...)
          } //while
          //Redact subject if not empty nor equal to null
          if (!string.IsNullOrEmpty(sSubject) && !string.IsNullOrEmpty(sRegEx))
          {
            MatchCollection omatches = Regex.Matches(sSubject, sRegEx, RegexOptions.IgnoreCase);
            if (omatches != null)
            {
              if (omatches.Count > 0)
              {
                foreach (Match oTemp in omatches)
                {
                  //using special case logic to redact substring in the correct position
                  if (IsDelimited(sSubject, oTemp.Value, oTemp.Index))
                  {
                    sTemp2 = string.Empty;
                    sTemp2 = sTemp2.PadLeft(oTemp.Length, cGlobal.RedactChar);
                    sSubject = sSubject.Remove(oTemp.Index, oTemp.Length);
                    sSubject = sSubject.Insert(oTemp.Index, sTemp2);
                    //Update Modified flag
                    bSubjectModified = true;
                  }
                } //foreach (Match...
                omatches = null;
              }
            }//if (omatches != null)
          }//if (!string.IsNullOrEmpty(sSubject))


          if (bSubjectModified)
          {
            if (iIndexCount != 0) 
            {
              m_oBinaryReader.BaseStream.Seek(nMsgIndex, SeekOrigin.Begin); 
              baTemp2 = m_oBinaryReader.ReadBytes(iIndexCount);
              m_oBinaryReader.BaseStream.Seek(nMsgIndex, SeekOrigin.Begin);
              m_oBinaryReader.BaseStream.Seek(10, SeekOrigin.Current);//Skip MessageLength, block size and index count
              siOldLen = m_oBinaryReader.ReadByte(); //Read old Number of indices
              nOffset = 12 + siOldLen * 4; //Header


              //Jump in index table to grab length and offset.  
              m_oBinaryReader.BaseStream.Seek(nMsgIndex + 12, SeekOrigin.Begin); //IndexOffset
              
              uiTemp = 0; //text len
              uliTemp2 = 0; //HTML Len

              llHeaderOffset = 0;

              //Get the number of BodyCount occurences from the IndexTables
              for (j = 1; j <= siOldLen; j++)
              {
                baTemp = m_oBinaryReader.ReadBytes(5);
                m_oBinaryReader.BaseStream.Seek(-1, SeekOrigin.Current);
                siType = baTemp[0];
                switch (siType)
                {
                  case 8: //Text-*

                    baTemp[4] = 0;
                    uiTemp = System.BitConverter.ToUInt32(baTemp, 1);
                    break;

                  case 13: //HTML body
                    llHeaderOffset = oBinaryReader.BaseStream.Position - 4;
                    baTemp[4] = 0;
                    uliTemp2 = System.BitConverter.ToUInt32(baTemp, 1);
                    break;
                }
              }

              if (uiTemp != 0)
              {
                m_oBinaryReader.BaseStream.Seek(nMsgIndex + nOffset + uiTemp, SeekOrigin.Begin);

                baTemp = Encoding.ASCII.GetBytes(sSubject);
                m_oBinaryWriter.Write(baTemp);
                m_oBinaryWriter.Flush();
                m_oBinaryWriter.Write((byte)0);
                m_oBinaryWriter.Flush();
              }

            }
          }
        } //m_oFileStream != null
      }
      catch (Exception oExec)
      {
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1167142032), oExec.Message);
        bResult = false;
      }
      finally
      {
        if (m_oFileStream != null)
        {
          m_oFileStream.Close();
          m_oFileStream.Dispose();
        }
        m_oBinaryReader = null;
        m_oBinaryWriter = null;
        m_oFileStream = null;
      }
      return bResult;
    }

    private bool MatchEmlIndex(cEml oEml)
    {
      bool bResult = false;

      try
      {
        if (oEml != null)
        {
          if (oEml.EmlIndex == m_nSearchEmlIndex)
          {
            bResult = true;
          }
        }
      }
      catch (Exception oEx)
      {
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 10774571), oEx.Message);
      }
      return bResult;
    }

    private bool IsDelimited(string sText, string sString, int nIndex)
    {
      bool bResult = true;
      string sA, sB;
      bool bA, bB;
      int nA, nB;

      try
      {
        sA = string.Empty;
        sB = string.Empty;
        bA = true;
        bB = true;
        nA = -1;
        nB = -1;

        if (nIndex > 0)
        {
          sA = sText.Substring(nIndex - 1, 1);
          sA = sA.ToLower();
          nA = sA[0];

          if ((nA >= 97 && nA <= 122) || (nA >= 48 && nA <= 57))
          {
            bA = false;
          }
        }


        if (sText.Length > (nIndex + sString.Length))
        {
          sB = sText.Substring(nIndex + sString.Length, 1);
          sB = sB.ToLower();
          nB = sB[0];

          if ((nB >= 97 && nB <= 122) || (nB >= 48 && nB <= 57))
          {
            bB = false;
          }
        }

        bResult = (bA && bB);
      }
      catch (Exception oEx)
      {
        m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253383893), oEx.Message);
      }

      return bResult;
    }

    /// <summary>
    /// Deletes the message whose index table is at nMsgIndex by overwriting its stored text with spaces.
    /// </summary>
    public bool Delete(string sDBXFilePathName, int nMsgIndex)
    {
      bool bResult = false;
      try
      {
        using (FileStream oStream = new FileStream(sDBXFilePathName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
        {
          BinaryReader oReader = new BinaryReader(oStream);
          oStream.Seek(nMsgIndex + 10, SeekOrigin.Begin);
          int nCount = oReader.ReadByte(), iBlockOffset = 0;
          oStream.Seek(1, SeekOrigin.Current);
          for (int j = 0; j < nCount && iBlockOffset == 0; j++)
          {
            uint uiEntry = oReader.ReadUInt32();
            if ((uiEntry & 0xFF) == 132)
              iBlockOffset = (int)(uiEntry >> 8);
            else if ((uiEntry & 0xFF) == 4)
            {
              oStream.Seek(nMsgIndex + 12 + (uiEntry >> 8) + 4 * nCount, SeekOrigin.Begin);
              iBlockOffset = oReader.ReadInt32();
            }
          }
          while (iBlockOffset != 0)
          {
            oStream.Seek(iBlockOffset + 8, SeekOrigin.Begin);
            int nBytes = oReader.ReadInt16();
            oStream.Seek(2, SeekOrigin.Current);
            iBlockOffset = oReader.ReadInt32();
            oStream.Write(Encoding.ASCII.GetBytes(new string(' ', nBytes)), 0, nBytes);
            bResult = true;
          }
        }
      }
      catch (Exception oExec)
      {
        m_oLogger.WriteLog("Delete", oExec.Message);
      }
      return bResult;
    }
    #endregion public methods

    #region IDisposable and delegate(s)
    public delegate void delShowParseProgress(cProgressEventArg oProgress);
    public delegate void delUpdateProgress(cProgressEventArg oProgress);

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool bDisposing)
    {
      if (m_oFileStream != null)
      {
        m_oFileStream.Close();
        m_oFileStream.Dispose();
        m_oFileStream = null;
      }

      if (m_oBinaryReader != null)
      {
        m_oBinaryReader.Close();
        m_oBinaryReader = null;
      }

      if (oBinaryWriter != null)
      {
        oBinaryWriter.Close();
        oBinaryWriter = null;
      }

      if (bDisposing)
      {
        if (m_oLogger != null)
        { m_oLogger = null; }

        if (m_lstEmlIndexes != null)
        {
          m_lstEmlIndexes.Clear();
          m_lstEmlIndexes = null;
        }

        if (m_lstEmls != null)
        {
          m_lstEmls.Clear();
          m_lstEmls = null;
        }

        if (m_oProgress != null)
        {
          m_oProgress = null;
        }
      }
    }
    #endregion IDsposable and delegate(s)
  }//end public class cDbx
}//end namespace
