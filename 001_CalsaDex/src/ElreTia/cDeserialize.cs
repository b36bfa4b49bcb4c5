/*
 * Decrypts a stream holding an encrypted, binary-serialized DataTable and rebuilds the table from
 * it. DeserializeTable rewinds the stream, reads it through a Rijndael decryptor keyed from
 * Password, and hands the plain bytes to a BinaryFormatter. The nested cTableBinder decides which
 * types that formatter may create. Any failure, whether in the key, the decryption, the binder or
 * the cast, is logged through cls_log and returns null.
 */
namespace ElreTia
{
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Cryptography;
    using System.Text;

    public class cDeserialize
    {
        private cLogger cls_log = new cLogger();
        /// <summary>
        /// Set to empty by the constructor; if null is assigned through Password, PadRight throws
        /// and DeserializeTable logs the error and returns null.
        /// </summary>
        private string mvarPassword;

        //public property allows the client to use its password, this class's paaword will be used if none supplied by the user
        public string Password
        {
            get
            {
                return this.mvarPassword;
            }

            set
            {
                this.mvarPassword = value;
            }
        }

        //Initialize this class
        public cDeserialize()
        {
            cLicense.TurnistOnLicense();
            mvarPassword = string.Empty;
            InitializeclsLog();
        }

        ///InizializeclsLog function
        private void InitializeclsLog()
        {
            cls_log.Logging = cGlobal.Logging;
            cls_log.Area = cGlobal.Area;
            cls_log.ClassName = "cDeserialize";
        }


        //deserialize a data table
        public DataTable DeserializeTable(MemoryStream ms)
        {
            DataTable dt = null;

            try
            {
                string strKey = mvarPassword;

                // Encryption / decryption key and Window Rijndael - defult key and vector
                var bytes = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

                // Add trailing spaces
                strKey = strKey.PadRight(32, '*');

                // Stream stream
                ms.Position = 0;

                // Padding to 32 characters guarantees at least 32 UTF-8 bytes, so copying exactly
                // 32 cannot run short. For example, "abc" becomes "abc" followed by 29 asterisks.
                // A longer or multi-byte password keeps only its first 32 UTF-8 bytes.
                byte[] key = new byte[32];
                Array.Copy(Encoding.UTF8.GetBytes(strKey), key, 32);

                // Crypto
                var crypto = new RijndaelManaged();
                // The block size must match the 32-byte vector in bytes. The writer must have used
                // the same 256-bit block and key settings, or decryption fails.
                crypto.BlockSize = 256;
                crypto.KeySize = 256;
                var stream = new CryptoStream(ms, crypto.CreateDecryptor(key, bytes), CryptoStreamMode.Read);

                // Deserialize
                var si = new BinaryFormatter();
                si.Binder = new cTableBinder();
                // If the root object is not a DataTable, the cast throws and the catch handles it,
                // just as it handles decryption and binder errors.
                dt = (DataTable)si.Deserialize(stream);
                si = null;

                // Disposing the CryptoStream also closes ms by default, so the caller's stream
                // cannot be read again afterwards.
                stream.Dispose();
                stream = null;

                crypto.Clear();
                crypto = null;
            }
            catch(Exception ex)
            {
                cls_log.WriteLog("DeserializeTable", ex.Message);
            }
            // Null signals failure; the reason is only written to the log.
            return dt;
        }

        // limits the types the formatter may create while reading a table
        private sealed class cTableBinder : SerializationBinder
        {
            /// <summary>
            /// Matched exactly against the full type name, these are refused even though they live
            /// in an otherwise accepted assembly.
            /// </summary>
            private static readonly string[] DeniedTypes = new string[]
            {
                "System.DelegateSerializationHolder",
                "System.Data.DataSet",
                "System.Security.Principal.WindowsIdentity",
                "System.Security.Principal.WindowsPrincipal",
                "System.Security.Claims.ClaimsIdentity",
                "System.Security.Claims.ClaimsPrincipal"
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                string strAssembly = assemblyName == null ? string.Empty : assemblyName;
                string strType = typeName == null ? string.Empty : typeName;

                // Accepts either the bare assembly name or a display name beginning with
                // "mscorlib,". A name such as "mscorlibX" fails both tests.
                bool coreAssembly = strAssembly == "mscorlib"
                    || strAssembly.StartsWith("mscorlib,", StringComparison.Ordinal);
                bool dataAssembly = strAssembly == "System.Data"
                    || strAssembly.StartsWith("System.Data,", StringComparison.Ordinal);

                // "[[" appears in the names of generic types with bound arguments, so every closed
                // generic is refused whatever its arguments are.
                bool deniedType = strType.Contains("[[") || Array.IndexOf(DeniedTypes, strType) >= 0;

                if((!coreAssembly && !dataAssembly) || deniedType)
                    throw new SerializationException("Type not allowed: " + strType);

                // GetType with false returns null for an unknown name instead of throwing; that
                // null is turned into a SerializationException below.
                Type type = coreAssembly
                    ? typeof(object).Assembly.GetType(strType, false)
                    : typeof(DataTable).Assembly.GetType(strType, false);

                // Any type found in the System.Data assembly passes here, while core-library types
                // must also be in IsTableDataType's list.
                if(type == null || (coreAssembly && !IsTableDataType(type)))
                    throw new SerializationException("Type not allowed: " + strType);

                return type;
            }

            // core library types that a serialized table and its column data consist of
            private static bool IsTableDataType(Type type)
            {
                // Peels every array rank, so string[][] is judged as string.
                while(type.IsArray)
                    type = type.GetElementType();

                // UnitySerializationHolder is not public, so it cannot be written with typeof and
                // is matched by its full name.
                return type.IsPrimitive || type.IsEnum
                    || type == typeof(object) || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan)
                    || type == typeof(Guid) || type == typeof(Version) || type == typeof(DBNull)
                    || type == typeof(Hashtable) || type == typeof(ArrayList) || type == typeof(BitArray)
                    || type.FullName == "System.UnitySerializationHolder";
            }
        }
    }
}
