using System.Collections.Generic;
using System.IO;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class ElreTiaTypesTests
    {
        [Fact]
        public void IncludeExcludeFolderMatchesOnPathIgnoringCaseAndFlag()
        {
            var list = new List<cIncludeExcludeFolder> { new cIncludeExcludeFolder(@"C:\Data", true), new cIncludeExcludeFolder(@"C:\Users\Me", false) };
            Assert.Equal(1, list.IndexOf(new cIncludeExcludeFolder(@"c:\users\ME", true)));
            Assert.Equal(-1, list.IndexOf(new cIncludeExcludeFolder(@"C:\Data2", true)));
            Assert.True(list.Remove(new cIncludeExcludeFolder(@"C:\DATA", false)));
            Assert.Single(list);
        }

        [Fact]
        public void TheDataCopyOpensWithTheDatabasesRows()
        {
            using (cData db = new cData())
            {
                if (!db.IsDatabaseExists()) db.CreateDatabase();
                db.OpenDatabase();
                db.oSQLitecommand.CommandText = "Create Table If Not Exists copy_test (n INTEGER); Delete From copy_test; Insert Into copy_test Values (7)";
                db.oSQLitecommand.ExecuteNonQuery();
                db.CloseDatabase();
            }
            using (cData db = new cData())
            {
                Assert.True(db.OpenDatabaseToSeeTheData());
                db.oSQLitecommand.CommandText = "Select n From copy_test";
                Assert.Equal(7L, db.oSQLitecommand.ExecuteScalar());
                db.CloseDatabase();
                db.deleteTempFile();
            }
        }

        [Fact]
        public void CreateDatabaseAfterCloseDatabaseMakesTheFile()
        {
            string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (cData db = new cData())
            {
                db.CloseDatabase();
                Assert.True(db.CreateDatabase(Path.Combine(sDir, "db"), "", ""));
                Assert.True(File.Exists(Path.Combine(sDir, "db") + db.ConnectionString));
            }
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void DecryptInvertsEncrypt()
        {
            string sCipher = new cEncrypt().Encrypt("4111 1111 1111 1111", "vault-key");
            Assert.NotEqual("4111 1111 1111 1111", sCipher);
            var oDecrypt = new cDecrypt { Password = "vault-key" };
            Assert.Equal("4111 1111 1111 1111", oDecrypt.Decrypt(sCipher));
            oDecrypt.StartDecrypt();
            Assert.Equal("4111 1111 1111 1111", oDecrypt.DecryptString(sCipher));
            Assert.NotEqual("4111 1111 1111 1111", new cDecrypt { Password = "other-key" }.Decrypt(sCipher));
        }
    }
}
