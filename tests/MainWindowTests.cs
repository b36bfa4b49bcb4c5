using System;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using Xunit;
using static CalsaDex.Tests.SettingsTests;

namespace CalsaDex.Tests
{
    // The main window's header and tabs as a new main window shows them.
    [Collection("Settings")]
    public class MainWindowTests
    {
        // The header reads the program's version from its INI caption and the exe's file version.
        [Fact]
        public void HeaderShowsVersion()
        {
            frmMains m = SettingsScreenTests.Main();
            Assert.Equal("Version " + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(frmMains).Assembly.Location).FileVersion, Field<Control>(m, "lblHeaderTitle").Text);
            SettingsScreenTests.Drop(m);
        }

        // Scan, vault, settings and utility kit each show the Welcome tab, which leads home and hides again there.
        [Fact]
        public void EachScreenLeadsBackHome()
        {
            frmMains m = SettingsScreenTests.Main();
            Assert.False(m.cNBWelcome.Visible);
            foreach (int nScreen in new[] { 5, 2, 3, 9 })
            {
                m.ShowScreen(nScreen, nScreen, 0);
                Assert.NotEqual(frmMains.eScreenName.idTabButtonHome, m.oCurrentScreen);
                Assert.True(m.cNBWelcome.Visible);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(m.cNBWelcome, new object[] { EventArgs.Empty });
                Assert.Equal(frmMains.eScreenName.idTabButtonHome, m.oCurrentScreen);
                Assert.True(m.oHomeUI.Visible);
                Assert.False(m.cNBWelcome.Visible);
            }
            SettingsScreenTests.Drop(m);
        }

        // The register tab opens registration inside the screen's working area, however tall the form.
        [Fact]
        public void RegistrationOpensOnScreen()
        {
            frmMains m = SettingsScreenTests.Main();
            Rectangle rcReg = Rectangle.Empty;
            SettingsScreenTests.Answer(DialogResult.OK, () => Call(m, "NavigationItemChanged", null, EventArgs.Empty), f =>
            {
                if (f is frmRegistration) rcReg = f.Bounds;
                if (!(f is frmShowTransDialog)) f.DialogResult = DialogResult.Abort;
            });
            Assert.False(rcReg.IsEmpty);
            Assert.True(Screen.PrimaryScreen.WorkingArea.Contains(rcReg), rcReg.ToString());
            SettingsScreenTests.Drop(m);
        }
    }
}
