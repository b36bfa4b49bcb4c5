using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalsaDex.UserControls;
using ElreTia;
using Xunit;
using static CalsaDex.Tests.SettingsTests;

namespace CalsaDex.Tests
{
    public class TextsTests
    {
        static string Text(string sKey) => lang.cResourceManager.LoadString(sKey);

        // The language files: the same sections and keys in the same order, each key once whatever its case (a repeat
        // drops its whole section when loaded), and each translation keeps the placeholders of its English text.
        [Fact]
        public void GermanIniTranslatesEachEnglishKey()
        {
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "001_CalsaDex", "lang");
            cIniFile oEn = new cIniFile(Path.Combine(sDir, "English.ini")), oDe = new cIniFile(Path.Combine(sDir, "German.ini"));
            Assert.Equal(oEn.GetSectionNames(), oDe.GetSectionNames());
            foreach (string sSection in oEn.GetSectionNames())
            {
                var lsEn = oEn.GetSectionValuesAsList(sSection);
                var lsDe = oDe.GetSectionValuesAsList(sSection);
                Assert.Equal(lsEn.Select(kv => kv.Key), lsDe.Select(kv => kv.Key));
                Assert.Equal(lsEn.Count, lsEn.Select(kv => kv.Key.ToUpperInvariant()).Distinct().Count());
                Func<string, string> fPlaceholders = s => string.Join(" ", Regex.Matches(s, @"\{[^}]*\}|\\n").Cast<Match>().Select(m => m.Value).OrderBy(v => v));
                Assert.Equal(lsEn.Select(kv => kv.Key + " " + fPlaceholders(kv.Value)), lsDe.Select(kv => kv.Key + " " + fPlaceholders(kv.Value)));
            }
        }

        // The scanner's Stop asks about the action that runs: exclude, secure shred, shred, or else the task itself.
        [Fact]
        public void StopAsksAboutTheRunningAction()
        {
            frmMains m = SettingsScreenTests.Main();
            try
            {
                m.ShowScreen(5, 5, 0);
                foreach (var o in new[] { (ucScanner.AIPAction.Exclude, "checkfolderis12969"), (ucScanner.AIPAction.ShredWithSecurity, "pscri817"),
                    (ucScanner.AIPAction.Shred, "sbp9249"), (ucScanner.AIPAction.None, "scripkws5307") })
                {
                    ucScanner.eAIPAction = o.Item1;
                    Assert.Equal(new[] { Text(o.Item2) }, SettingsScreenTests.Answer(DialogResult.No, () => Call(m.oScannerUI, "iBtnStop_Click", null, EventArgs.Empty)));
                }
            }
            finally
            {
                ucScanner.eAIPAction = ucScanner.AIPAction.None;
                SettingsScreenTests.Drop(m);
            }
        }

        // A message box's buttons give their answers in the language the program shows.
        [Fact]
        public void MessageBoxButtonsAnswerInTheCurrentLanguage()
        {
            SettingsScreenTests.Ready();
            Dictionary<string, string> dEnglish = lang.cGlobalSettings.dResStrings;
            try
            {
                lang.cGlobalSettings.dResStrings = new Dictionary<string, string>();
                lang.cResourceManager.LoadStringsFromIni(lang.cGlobalSettings.oScanSettings.LanguageDetails.First(l => l.NameAbbv == "de"));
                string[] asButtons = null;
                Timer t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    cMessageBox box = Application.OpenForms.OfType<cMessageBox>().FirstOrDefault();
                    if (box == null)
                        return;
                    t.Stop();
                    asButtons = box.Controls.OfType<Button>().Select(b => b.Text).ToArray();
                    box.DialogResult = DialogResult.Cancel;
                };
                t.Start();
                cMessageBox.Show("?", "Test", cMessageBox.CMButtons.YesNoCancel, cMessageBox.CMIcon.Question);
                Assert.Equal(new[] { "Ja", "Nein", "Abbrechen" }, asButtons);
            }
            finally
            {
                lang.cGlobalSettings.dResStrings = dEnglish;
            }
        }

        // The limit reminder, the free-clean offer and About draw their texts: each shown label is as tall as its font and
        // inside its panel, each button's text fits it at its smallest font (else its font fitting repaints without end
        // and nothing after it is drawn), and each form fits a 900-pixel-high screen.
        [Fact]
        public void NagsAndAboutHaveRoomForTheirTexts()
        {
            SettingsScreenTests.Ready();
            Func<Control, IEnumerable<Control>> fAll = null;
            fAll = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(fAll(k)));
            foreach (Form f in new Form[] { new frmLimitReminder(), new frm24HoursFreeClean(1, false), new frmAbout() })
                using (f)
                {
                    f.Show();
                    Assert.True(f.Height <= 900, f.Name);
                    foreach (Label l in fAll(f).OfType<Label>().Where(l => l.Visible && l.Text != ""))
                        Assert.True(l.Font.Height <= l.Height && l.Top >= 0 && l.Top + l.Font.Height <= l.Parent.ClientSize.Height, f.Name + "." + l.Name);
                    foreach (cMultiResButton b in fAll(f).OfType<cMultiResButton>().Where(b => b.Text != ""))
                        using (System.Drawing.Font oSmallest = new System.Drawing.Font(b.Font.FontFamily, b.MinimumFontSize, b.Font.Style, b.Font.Unit))
                            Assert.True(TextRenderer.MeasureText(b.Text, oSmallest).Width <= b.Width, f.Name + "." + b.Name);
                    f.Close();
                }
        }

        // The vault wizard answers two different passwords with the mismatch text.
        [Fact]
        public void PasswordMismatchIsNamed()
        {
            SettingsScreenTests.Ready();
            using (frmPersonalInformationWizard oWizard = new frmPersonalInformationWizard(false, false))
            {
                Field<TextBox>(oWizard, "FIIGeOb8Um3").Text = "Secret#1";
                Field<TextBox>(oWizard, "uQCGe7oxGAX").Text = "Secret#2";
                Assert.Equal(new[] { Text("PwdConfirmpwdMismatch") }, SettingsScreenTests.Answer(DialogResult.OK, () => Call(oWizard, "btnPasswordNext_Click", null, EventArgs.Empty)));
            }
        }
    }
}
