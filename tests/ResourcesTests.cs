using System.Drawing;
using System.Reflection;
using Xunit;

namespace CalsaDex.Tests
{
    public class ResourcesTests
    {
        static object Res(string name) => Assembly.Load("AdvancedIdentityProtector").GetType("CalsaDex.Properties.Resources")
            .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        [Fact]
        public void LanguageIniNameAndImagesResolve()
        {
            Assert.Equal("English.ini", Res("LANG_EN_INI"));
            Assert.IsType<Bitmap>(Res("G_ic_AIP_SelectedBg"));
            Assert.IsType<Icon>(Res("Icon_myComputer"));
        }
    }
}
