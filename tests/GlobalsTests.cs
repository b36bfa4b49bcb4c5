using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void RegistrySettingsReadBackEachUnderItsOwnName()
        {
            string sOldDate = cGlobal.FirstInstallDate, sOldReg = cGlobal.isReg;
            try
            {
                cGlobal.FirstInstallDate = "01/02/2003";
                cGlobal.isReg = "1";
                Assert.Equal("01/02/2003", cGlobal.FirstInstallDate);
                Assert.Equal("1", cGlobal.isReg);
            }
            finally
            {
                cGlobal.FirstInstallDate = sOldDate;
                cGlobal.isReg = sOldReg;
            }
        }
    }
}
