using System;
using System.IO;
using System.Linq;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class VaultTests
    {
        public VaultTests()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "vault-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sDir);
        }

        [Fact]
        public void LicenceCheckKeepsAnUnregisteredUserOut()
        {
            Assert.False(new cArmadilloHelper().IsRegistered());
        }

        [Fact]
        public void SetupCreatesAProfileWhosePasswordUnlocksTheVault()
        {
            Assert.StartsWith(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), cGlobal.GetAppdataApplicationPath());
            cMasterPwd oPwd = new cMasterPwd();
            Assert.False(oPwd.IsMasterPasswordSet());
            Assert.True(oPwd.SetPassword("Secret#1"));
            Assert.True(oPwd.IsMasterPasswordSet());
            cPersonalInformationVault oVault = new cPersonalInformationVault { Name = "Ann" };
            cPersonalInformationVault.Email = "ann@example.org";
            Assert.True(oVault.AddValues(1, "4111111111111111", "LTR"));
            Assert.True(oVault.AddValues(3, "555-0100", "LTR"));
            Assert.True(oVault.Save());

            oVault = new cPersonalInformationVault();
            Assert.True(oVault.Load());
            Assert.Equal("Ann", oVault.VaultMasterTable.Rows[0]["name"]);
            Assert.Equal(new[] { "4111111111111111", "555-0100" }, oVault.VaultDetailTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["value"]));
            Assert.Equal(0, oVault.GetMasterIdFromName("Ann"));
            cPersonalInformationVault.Fetch(out int nId, out string sEmail);
            Assert.Equal("ann@example.org", sEmail);

            oPwd.ValidatePassword("Secret#1", out bool bReg, out bool bDb);
            Assert.True(bReg && bDb);
            oPwd.ValidatePassword("wrong", out bReg, out bDb);
            Assert.False(bReg || bDb);
        }
    }
}
