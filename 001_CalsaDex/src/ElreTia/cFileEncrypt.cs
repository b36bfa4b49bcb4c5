/*
 * Encrypts one file with RijndaelManaged into a new file, raising ShowEncryptionProgress while it
 * works and stopping early when Stop is set. The overloads pass their work down to the
 * four-argument Encrypt. Encrypt() reads the Src and Desti properties and falls back to the source
 * folder when either destination value is empty. The three-argument form builds the destination
 * name by appending a fixed suffix to the source name. The key is built from Password. Every
 * overload logs failures and returns false instead of throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace ElreTia
{
    /// <summary>
    /// 파일 암호화
    /// </summary>
    public class cFileEncrypt
    {
        public delegate void delShowEncryptionProgress(object sender, cProgressEventArg oProgress);
        public event delShowEncryptionProgress ShowEncryptionProgress;

        /// <summary>
        /// Holds a default value from i1RTn12l1QK set in the constructor, so Encrypt works even if
        /// Password is never assigned.
        /// </summary>
        private string sPassword;
        private string sSrcFileName;
        private string sSrcFilePath;
        private string sDestiFileName;
        private string sDestiFilePath;
        /// <summary>
        /// Never reset by Encrypt, so once set to true every later call stops before the first byte
        /// until the flag is cleared.
        /// </summary>
        private bool bStop;
        private ElreTia.cLogger oLogger;

        private void InitLogger()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            oLogger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1595541689);
        }

        /// <summary>
        /// 패스워드 or 비밀키
        /// </summary>
        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        /// <summary>
        /// 대상 파일 이름
        /// </summary>


        public string SrcFileName
        {
            get { return sSrcFileName; }
            set { sSrcFileName = value; }
        }


        /// <summary>
        /// 대상 파일 경로( & 암호화된 파일 저장경로)
        /// </summary>


        public string SrcFilePath
        {
            get { return sSrcFilePath; }
            set { sSrcFilePath = value; }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public cFileEncrypt()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            oLogger = new cLogger();

            try
            {
                InitLogger();

                // Stays inside the try, so if this default fails the error is logged and sPassword
                // stays null; Encrypt then fails and returns false.
                sPassword = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910233927);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414711294), ex.Message);
            }
        }

        /// <summary>
        /// 암호화
        /// </summary>
        /// <returns></returns>
        public bool Encrypt()
        {
            bool bResult = true;

            try
            {
                // Both source values are required; without them nothing is logged and false is
                // returned.
                if (string.IsNullOrEmpty(sSrcFileName) || string.IsNullOrEmpty(sSrcFilePath)) return false;

                // Unless both destination values are set, output goes into the source folder under
                // the suffixed name the three-argument overload builds.
                if (string.IsNullOrEmpty(sDestiFileName) || string.IsNullOrEmpty(sDestiFilePath)) return Encrypt(sSrcFileName, sSrcFilePath, sSrcFilePath);
                else return Encrypt(sSrcFileName, sSrcFilePath, sDestiFileName, sDestiFilePath);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100047116), ex.Message);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 암호화
        /// </summary>
        /// <param name="sSrcFileName"></param>        
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public bool Encrypt(string sSrcFileName, string sFilePath)
        {
            bool bResult = true;

            try
            {
                // Uses the same folder for source and destination, so the encrypted copy sits next
                // to the original.
                return Encrypt(sSrcFileName, sFilePath, sFilePath);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -998268963), ex.Message);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 암호화
        /// </summary>
        /// <param name="sSrcFileName"></param>
        /// <param name="sSrcPath"></param>
        /// <param name="sDestiPathNoFileName"></param>
        /// <returns></returns>
        public bool Encrypt(string sSrcFileName, string sSrcPath, string sDestiPathNoFileName)
        {
            bool bResult = true;

            try
            {
                // An empty path makes this index -1, throws IndexOutOfRangeException, and the call
                // returns false through the catch.
                char cLastChar = sDestiPathNoFileName[sDestiPathNoFileName.Length - 1];
                // Appends the one-character separator only when it is missing, so the later
                // path-plus-name concatenation forms a valid full path.
                if (!(cLastChar.ToString() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052049549)))
                {
                    sDestiPathNoFileName = sDestiPathNoFileName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060554580);
                }

                // The destination name is the whole source name with the fixed suffix added, so
                // the original file is never overwritten by this overload.
                string sDestiFileName = sSrcFileName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1167143818);
                return Encrypt(sSrcFileName, sSrcPath, sDestiFileName, sDestiPathNoFileName);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1943790813), ex.Message);
                bResult = false;
            }

            return bResult;
        }


        /// <summary>
        /// 암호화
        /// </summary>
        /// <param name="sSrcFileName">암호화 할 파일 이름</param>
        /// <param name="sSrcPath">암호화 할 파일 경로</param>
        /// <param name="sDestiFileName">암호화 및 저장될 파일 이름</param>
        /// <param name="sDestiPath">암호화 및 저장될 파일 경로</param>
        /// <returns></returns>
        public bool Encrypt(string sSrcFileName, string sSrcPath, string sDestiFileName, string sDestiPath)
        {
            bool bResult = true;

            try
            {
                // Uses the RijndaelManaged defaults for mode, padding and block size, since only
                // the key and IV are supplied below.
                RijndaelManaged oRijndael = new RijndaelManaged();

                // Same separator handling as the three-argument overload, applied here to both the
                // source and the destination paths.
                char cLastChar = sSrcPath[sSrcPath.Length - 1];
                if (!(cLastChar.ToString() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190768816)))
                {
                    sSrcPath = sSrcPath + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575050805);
                }

                cLastChar = sDestiPath[sDestiPath.Length - 1];
                if (!(cLastChar.ToString() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119790874)))
                {
                    sDestiPath = sDestiPath + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999998429);
                }

                string sSrcFullPath = sSrcPath + sSrcFileName;             // 원본 파일의 경로
                string sDestiFullPath = sDestiPath + sDestiFileName;          // 암호화 파일 저장 경로

                // 대상 파일 읽기
                FileStream fsSrc = new FileStream(sSrcFullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // 암호화된 파일 저장을 위해 파일 stream 생성            
                FileStream fsDesti = new FileStream(sDestiFullPath, FileMode.Create);

                // 패스워드로 사용할 문자열
                // 8문자 -> 16 byte
                string sKey = sPassword.PadRight(8, '*');
                // Key text is padded with '*' to at least 8 chars and cut to 8; UTF-16 makes that
                // 16 bytes (a 128-bit key). Example: "ab" becomes "ab******", which gives 16
                // bytes, and only the first 8 chars of a longer password count. The same array is
                // passed as both key and IV.
                byte[] btKey = new UnicodeEncoding().GetBytes(sKey.Substring(0, 8));
                // The CryptoStream writes encrypted blocks into fsDesti, and closing it writes the
                // final padded block.
                CryptoStream csEncrypt = new CryptoStream(fsDesti,
                    oRijndael.CreateEncryptor(btKey, btKey),
                    CryptoStreamMode.Write);

                int nByte = 0;
                cProgressEventArg oProgress = new cProgressEventArg();
                oProgress.Progress = 0;
                // MaxLimit is the source length in bytes; Progress rises before each read, so it
                // reaches Length + 1 when end of file is hit.
                oProgress.MaxLimit = fsSrc.Length;
                oProgress.StartTime = DateTime.Now;
                int nLastPercentage = 0;
                while (true)
                {
                    // Checked before every byte; on stop the loop exits and the streams are
                    // closed, so the destination keeps the part written so far and false is
                    // returned.
                    if (bStop)
                    {
                        bResult = false;
                        break;
                    }

                    oProgress.Progress++;
                    nByte = fsSrc.ReadByte();
                    if (nByte == -1) break;

                    csEncrypt.WriteByte((byte)nByte);
                    // Raises the event only when ProgressPercentage differs from its value after
                    // the previous byte, which avoids one event per byte.
                    if (oProgress.ProgressPercentage != nLastPercentage)
                    {
                        if (ShowEncryptionProgress != null)
                            ShowEncryptionProgress(this, oProgress);
                    }
                    nLastPercentage = oProgress.ProgressPercentage;
                }

                fsSrc.Close();
                // Closing csEncrypt flushes the last padded block into fsDesti; without this close
                // the output would be missing its final block.
                csEncrypt.Close();
                fsDesti.Close();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1861987238), ex.Message);
                bResult = false;
            }

            return bResult;
        }
        /// <summary>
        /// 암호화 후 저장될 파일 경로
        /// </summary>

        public string DestiFilePath
        {
            // Read only by the parameterless Encrypt, and used only when DestiFileName is also
            // non-empty.
            get { return sDestiFilePath; }
            set { sDestiFilePath = value; }
        }
        /// <summary>
        /// 암호화 후 저장될 파일 이름
        /// </summary>

        public string DestiFileName
        {
            get { return sDestiFileName; }
            set { sDestiFileName = value; }
        }


        /// <summary>
        /// 중지
        /// </summary>

        public bool Stop
        {
            get { return bStop; }
            set { bStop = value; }
        }
    }

}
