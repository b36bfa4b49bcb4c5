/*
 * Turns strings into Base64 text encrypted with 256-bit-block Rijndael, under a key made from a
 * password padded or cut to 32 characters. The one-shot Encrypt overloads build a new algorithm on
 * each call, and the parameterless and one-argument forms fall back to the Data and Password
 * fields. For many strings, StartEncrypt builds one encryptor kept in fields, EncryptString reuses
 * it, and StopEncrypt releases it, so they must be called in that order. Every method logs
 * failures through the logger set up at construction and returns an empty string instead of
 * throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;

namespace ElreTia
{
    public class cEncrypt : IDisposable
    {
        private string _StringData;
        private string _PasswordData;
        private cLogger ErrorLog;

        private byte[] bytesKey;
        private byte[] bytesVector;
        private RijndaelManaged objAlgorithm;
        private ICryptoTransform objEncryptor;

        public cEncrypt()
        {
            ErrorLog = new cLogger();
            // Gives the instance a default password, so the convenience overloads and StartEncrypt
            // work before Password is set.
            _PasswordData = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672431430);
            InitializeLocalVar();
        }

        private void InitializeLocalVar()
        {
            // Logger settings are copied from cGlobal once, at construction, so later changes to
            // cGlobal do not reach this instance.
            ErrorLog.Logging = cGlobal.Logging;
            ErrorLog.Area = cGlobal.Area;
            ErrorLog.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413830961);
        }

        /// <summary>
        /// This is a convenience method for a consumer.
        /// Users are advised to use the alternative StartEncrypt()/EncryptString()/StopEncrypt() method for encrypting large
        /// volumes of data.
        /// </summary>
        public string Encrypt()
        {
            string returnValue = string.Empty;
            try
            {
                // Uses the Data property as plaintext. Errors inside the three-argument overload
                // are logged there and come back as an empty string.
                return Encrypt(_StringData, _PasswordData);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148628742), ex.Message);
                returnValue = string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// This is a convenience method for a consumer.
        /// Users are advised to use the alternative StartEncrypt()/EncryptString()/StopEncrypt() method for encrypting large
        /// volumes of data.
        /// </summary>
        public string Encrypt(string sData)
        {
            string returnValue = string.Empty;
            try
            {
                return Encrypt(sData, _PasswordData);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1204842984 ^ -1205161518), ex.Message);
                returnValue = string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Method for encrypting a string value.  This is a simpler version of encryption that is useful for encrypting
        /// small strings like email passwords, etc..
        /// </summary>
        /// <param name="sData">The data that is to be encrypted.</param>
        /// <param name="sPassword">The password to use for encrypting the data.</param>
        public string Encrypt(string sData, string sPassword)
        {
            string returnValue = string.Empty;
            byte[] SaltBytes = new byte[32];
            try
            {
                // Example: the password "abc" becomes "abc" followed by 29 asterisks, and the next
                // line cuts longer passwords to 32 characters. A null password throws here and
                // ends in the catch.
                sPassword = sPassword.PadRight(32, '*');
                // 32 ASCII characters give 32 UTF-8 bytes, which is the 256-bit key. Non-ASCII
                // characters give more bytes, CreateEncryptor rejects that key size, and the
                // method returns an empty string.
                byte[] KeyBytes = Encoding.UTF8.GetBytes(sPassword.Substring(0, 32));
                byte[] dataBytes = Encoding.UTF8.GetBytes(sData);
                RijndaelManaged rmAlgorithm = new RijndaelManaged();
                // SaltBytes is 32 bytes long to match this 256-bit block size.
                rmAlgorithm.BlockSize = 256;
                rmAlgorithm.KeySize = 256;
                MemoryStream msEncrypt = new MemoryStream();
                CryptoStream csEncrypt = new CryptoStream(msEncrypt, rmAlgorithm.CreateEncryptor(KeyBytes, SaltBytes), CryptoStreamMode.Write);
                csEncrypt.Write(dataBytes, 0, dataBytes.Length);
                // Writes the padded final block. With the default PKCS7 padding, a 5-byte input
                // yields one 32-byte block, which is 44 Base64 characters, and an empty input
                // still yields one full block.
                csEncrypt.FlushFinalBlock();
                returnValue = Convert.ToBase64String(msEncrypt.ToArray());
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521223580), ex.Message);
            }
            return returnValue;
        }

        public void StartEncrypt()
        {
            bytesVector = new byte[32];
            try
            {
                // Pads the stored password in place, so Password returns the padded value after
                // this call.
                _PasswordData = _PasswordData.PadRight(32, '*');
                bytesKey = Encoding.UTF8.GetBytes(_PasswordData.Substring(0, 32));
                objAlgorithm = new RijndaelManaged();
                objAlgorithm.BlockSize = 256;
                objAlgorithm.KeySize = 256;
                objEncryptor = objAlgorithm.CreateEncryptor(bytesKey, bytesVector);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925852567), ex.Message);
            }
        }

        public string EncryptString(string sData)
        {
            string returnValue = string.Empty;
            try
            {
                byte[] dataBytes = Encoding.UTF8.GetBytes(sData);
                MemoryStream msEncrypt = new MemoryStream();
                // Needs StartEncrypt first: with a null encryptor the CryptoStream constructor
                // throws and an empty string is returned.
                CryptoStream csEncrypt = new CryptoStream(msEncrypt, objEncryptor, CryptoStreamMode.Write);
                csEncrypt.Write(dataBytes, 0, dataBytes.Length);
                csEncrypt.FlushFinalBlock();
                returnValue = Convert.ToBase64String(msEncrypt.ToArray());
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540145532), ex.Message);
                returnValue = string.Empty;
            }
            return returnValue;
        }

        public void StopEncrypt()
        {
            try
            {
                // The key fields are nulled before Clear, so calling this without StartEncrypt
                // still clears them before the null algorithm throws and the error is logged.
                bytesVector = null;
                bytesKey = null;
                objAlgorithm.Clear();
                objAlgorithm = null;
                objEncryptor.Dispose();
                objEncryptor = null;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1733915212), ex.Message);
            }
        }

        public void Dispose()
        {
            // Only drops the logger reference; StopEncrypt is the method that releases the
            // encryptor.
            if (ErrorLog != null)
            {
                ErrorLog = null;
            }
        }

        public string Data
        {
            get { return this._StringData; }
            set { _StringData = value; }
        }

        public string Password
        {
            get
            {
                return this._PasswordData;
            }
            set
            {
                _PasswordData = value;
            }
        }
    }
}
