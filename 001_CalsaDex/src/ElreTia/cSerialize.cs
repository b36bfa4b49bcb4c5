namespace ElreTia
{
    using System;
    using System.Data;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Writes a data table the way cDeserialize reads it back: binary formatted, then encrypted
    /// with the password padded to 32 characters.
    /// </summary>
    public class cSerialize
    {
        private cLogger cls_log = new cLogger();

        public string Password { get; set; }

        public cSerialize()
        {
            Password = string.Empty;
            cls_log.Logging = cGlobal.Logging;
            cls_log.Area = cGlobal.Area;
            cls_log.ClassName = "cSerialize";
        }

        public MemoryStream SerializeTable(DataTable dt)
        {
            MemoryStream ms = new MemoryStream();
            try
            {
                var bytes = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                byte[] key = Encoding.UTF8.GetBytes((Password ?? string.Empty).PadRight(32, '*').Substring(0, 32));
                var crypto = new RijndaelManaged();
                crypto.BlockSize = 256;
                crypto.KeySize = 256;
                using (MemoryStream plain = new MemoryStream())
                {
                    dt.RemotingFormat = SerializationFormat.Binary;
                    new BinaryFormatter().Serialize(plain, dt);
                    byte[] data = plain.ToArray();
                    using (ICryptoTransform enc = crypto.CreateEncryptor(key, bytes))
                    {
                        byte[] cipher = enc.TransformFinalBlock(data, 0, data.Length);
                        ms.Write(cipher, 0, cipher.Length);
                    }
                }
                crypto.Clear();
                ms.Position = 0;
            }
            catch (Exception ex)
            {
                cls_log.WriteLog("SerializeTable", ex.Message);
            }
            return ms;
        }
    }
}
