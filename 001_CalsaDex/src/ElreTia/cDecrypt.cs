using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ElreTia
{
    /// <summary>
    /// The inverse of cEncrypt: the same key (the password padded to 32 characters with '*'),
    /// Rijndael with 256-bit block and key, a zero IV, and Base64 text. A wrong password or text
    /// that is not ours gives an empty string.
    /// </summary>
    public class cDecrypt
    {
        private ICryptoTransform objDecryptor;

        public cDecrypt()
        {
            Password = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672431430);
        }

        public string Password { get; set; }

        public string Decrypt(string sData)
        {
            try
            {
                return Transform(CreateDecryptor(Password), sData);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public void StartDecrypt()
        {
            objDecryptor = CreateDecryptor(Password);
        }

        public string DecryptString(string sData)
        {
            try
            {
                return Transform(objDecryptor, sData);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public void StopDecrypt()
        {
            if (objDecryptor != null)
            {
                objDecryptor.Dispose();
                objDecryptor = null;
            }
        }

        private static ICryptoTransform CreateDecryptor(string sPassword)
        {
            RijndaelManaged rmAlgorithm = new RijndaelManaged();
            rmAlgorithm.BlockSize = 256;
            rmAlgorithm.KeySize = 256;
            return rmAlgorithm.CreateDecryptor(Encoding.UTF8.GetBytes(sPassword.PadRight(32, '*').Substring(0, 32)), new byte[32]);
        }

        private static string Transform(ICryptoTransform oDecryptor, string sData)
        {
            byte[] dataBytes = Convert.FromBase64String(sData);
            using (MemoryStream msDecrypt = new MemoryStream())
            {
                CryptoStream csDecrypt = new CryptoStream(msDecrypt, oDecryptor, CryptoStreamMode.Write);
                csDecrypt.Write(dataBytes, 0, dataBytes.Length);
                csDecrypt.FlushFinalBlock();
                return Encoding.UTF8.GetString(msDecrypt.ToArray());
            }
        }
    }
}
