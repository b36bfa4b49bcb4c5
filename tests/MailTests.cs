using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;
using MimeKit;
using Xunit;

namespace CalsaDex.Tests
{
    public class MailTests : IDisposable
    {
        const string SSN = "123-45-6789", Card = "4111 1111 1111 1111";
        const string Clsid = "{0006F03A-0000-0000-C000-000000000046}", Server = @"CLSID\" + Clsid + @"\LocalServer32";
        static readonly string Eml = "From: Ann <ann@example.com>\r\nTo: bob@example.com\r\nSubject: Planted\r\nDate: Mon, 1 Jan 2024 10:00:00 +0000\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: multipart/mixed; boundary=\"XX\"\r\n\r\n--XX\r\nContent-Type: text/plain\r\n\r\nHello, my SSN is " + SSN + ", thanks.\r\n--XX\r\n" +
            "Content-Type: text/plain; name=\"card.txt\"\r\nContent-Disposition: attachment; filename=\"card.txt\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
            Convert.ToBase64String(Encoding.ASCII.GetBytes("card " + Card + " here")) + "\r\n--XX--\r\n";
        readonly string sRoot = Path.Combine(Path.GetTempPath(), "mailtest" + Guid.NewGuid().ToString("N")), sMail;

        public MailTests()
        {
            sMail = Path.Combine(sRoot, "Profile1", "Store1", "Inbox", "a.eml");
            Directory.CreateDirectory(Path.GetDirectoryName(sMail));
            File.WriteAllText(sMail, Eml);
            Environment.SetEnvironmentVariable("RDO_STORE_ROOT", sRoot);
            // Outlook registered as an install does it: its class id, and the program serving that class.
            using (RegistryKey oKey = Registry.ClassesRoot.CreateSubKey(@"Outlook.Application\CLSID"))
                oKey.SetValue("", Clsid);
            using (RegistryKey oKey = Registry.ClassesRoot.CreateSubKey(Server))
                oKey.SetValue("", typeof(MailTests).Assembly.Location);
        }

        public void Dispose()
        {
            Registry.ClassesRoot.DeleteSubKeyTree("Outlook.Application", false);
            Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + Clsid, false);
            Directory.Delete(sRoot, true);
        }

        static cOutlook NewOutlook()
        {
            cWhat2Search o = new cWhat2Search { ScanOptions = new cScanOptions() };
            o.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions { SearchOptions = new cCommonSearchOptions(), ScanAttachments = true };
            cGeneralSearchOption g = o.ScanOptions.OutlookSearchOptions.SearchOptions.GeneralSearchOptions;
            g.SocialSecNo = g.CreditCard = g.Telephone = true;
            return new cOutlook { What2Search = o };
        }

        // Scans the store and gives the row of the planted SSN: profile, store id, item id.
        static string[] ScanForSsn(cOutlook oOutlook)
        {
            Assert.True(oOutlook.Scan());
            DataRow[] aRows = oOutlook.ScanResult.Rows.Cast<DataRow>().ToArray();
            Assert.Contains(aRows, r => r[1].ToString() == Card && r[11].ToString() == "True" && r[12].ToString() == "card.txt");
            DataRow oRow = aRows.Single(r => r[1].ToString() == SSN);
            Assert.Equal("False", oRow[11].ToString());
            Assert.Equal("Planted", oRow[8]);
            return new[] { oRow[3].ToString(), oRow[4].ToString(), oRow[5].ToString() };
        }

        static MimeMessage Stored(string[] aIds) => MimeMessage.Load(aIds[2]);
        static string AttachmentText(MimeMessage oMessage) => oMessage.Attachments.OfType<TextPart>().Single().Text;

        [Fact]
        public void RedactMasksTheFoundValuesInTheStoredMail()
        {
            cOutlook oOutlook = NewOutlook();
            string[] aIds = ScanForSsn(oOutlook);
            Assert.True(oOutlook.ReplaceText(aIds[0], aIds[1], aIds[2], new List<string> { SSN, Card }, "card.txt"));
            MimeMessage oMessage = Stored(aIds);
            Assert.Contains("SSN is XXXXXXXXXXX, thanks.", oMessage.TextBody);
            Assert.Equal("card XXXXXXXXXXXXXXXXXXX here", AttachmentText(oMessage));
        }

        [Fact]
        public void DeleteShredsTheValuesThenRemovesTheMail()
        {
            cOutlook oOutlook = NewOutlook();
            string[] aIds = ScanForSsn(oOutlook);
            Assert.True(oOutlook.DeleteEmail(aIds[0], aIds[1], aIds[2], new List<string> { SSN, Card }, "card.txt"));
            MimeMessage oMessage = Stored(aIds);
            Assert.DoesNotContain(SSN, oMessage.TextBody);
            Assert.Equal("card                     here", AttachmentText(oMessage));
            Assert.True(oOutlook.DeleteEmail(aIds[0], aIds[1], aIds[2]));
            Assert.False(File.Exists(sMail));
        }

        [Fact]
        public void EncryptReplacesTheMailByAnEncryptedAttachment()
        {
            cOutlook oOutlook = NewOutlook();
            string[] aIds = ScanForSsn(oOutlook);
            Assert.True(oOutlook.EncryptEmail(aIds[0], aIds[1], aIds[2], "pw1"));
            MimeMessage oMessage = Stored(aIds);
            Assert.Equal(cGlobal.SUBJECT_2_SEARCH, oMessage.Subject);
            Assert.DoesNotContain(SSN, oMessage.TextBody);
            MimePart oArchive = oMessage.Attachments.OfType<MimePart>().Single(a => a.FileName == "EncryptedEmail");
            string sZip = Path.Combine(sRoot, "a.zip"), sOut = Path.Combine(sRoot, "out");
            using (FileStream oStream = File.Create(sZip))
                oArchive.Content.DecodeTo(oStream);
            Assert.True(new cEncryptionType { SourceFileName = sZip, EncryptFileName = sOut, Password = "pw1" }.Decrypt());
            Assert.Contains(SSN, File.ReadAllText(Directory.GetFiles(sOut, "*.msg").Single()));
            Assert.Empty(NewOutlookScan());
        }

        string[] NewOutlookScan()
        {
            cOutlook oOutlook = NewOutlook();
            Assert.True(oOutlook.Scan());
            return oOutlook.ScanResult.Rows.Cast<DataRow>().Where(r => r[11].ToString() == "False").Select(r => r[1].ToString()).ToArray();
        }

        [Fact]
        public void ThunderbirdRedactAndDeleteStayWithinTheMail()
        {
            string sFirst = "From - Mon Jan 01 10:00:00 2024\r\nSubject: SSN " + SSN + "\r\nContent-Transfer-Encoding: 7bit\r\n\r\nMy SSN is " + SSN + ".\r\n\r\n";
            string sSecond = "From - Tue Jan 02 10:00:00 2024\r\nSubject: Next\r\n\r\nHello\r\n", sPath = Path.Combine(sRoot, "Inbox");
            File.WriteAllText(sPath, sFirst + sSecond);
            cThunderbird oThunderbird = new cThunderbird();
            Assert.True(oThunderbird.RedactMail(sPath, 0, sFirst.Length, SSN));
            Assert.Equal((sFirst + sSecond).Replace(SSN, "XXXXXXXXXXX"), File.ReadAllText(sPath));
            Assert.True(oThunderbird.DeleteMail(sPath, 0, sFirst.Length));
            Assert.EndsWith(sSecond, File.ReadAllText(sPath));
        }

        [Fact]
        public void EmlParserKeepsSubjectBodyAndAttachmentAsStored()
        {
            cEml oEml = new cEmlParser().Parse(Eml);
            Assert.Equal("Planted", oEml.Subject);
            Assert.Equal("Ann <ann@example.com>", oEml.From);
            Assert.Equal(new[] { "bob@example.com" }, oEml.To);
            Assert.Contains(SSN, oEml.TextBody);
            cAttachment oAttachment = Assert.Single(oEml.Attachments);
            Assert.Equal("card.txt", oAttachment.FileName);
            Assert.Equal("base64", oAttachment.ContentTransferEncoding);
            Assert.Equal("card " + Card + " here", Encoding.ASCII.GetString(Convert.FromBase64String((string)oAttachment.Content)));
            cThunderbirdMail oMail = new cThunderbirdMailParser().Parse("From - Mon Jan 01 10:00:00 2024\r\n" + Eml);
            Assert.Equal("Planted", oMail.Subject);
            Assert.IsType<cThunderbirdMailAttachment>(Assert.Single(oMail.Attachments));
        }

        [Fact]
        public void OutlookCountsAsInstalledWhileItsRegisteredServerExists()
        {
            Assert.True(cOutlook.IsOutlookInstalled());
            using (RegistryKey oKey = Registry.ClassesRoot.CreateSubKey(Server))
                oKey.SetValue("", Path.Combine(sRoot, "gone.exe"));
            Assert.False(cOutlook.IsOutlookInstalled());
        }

        // Protecting a file whose archive name is taken asks first; No leaves the file as it is.
        [Fact]
        public void ProtectingAFileWhoseArchiveExistsAsksAndNoKeepsIt()
        {
            string sFile = Path.Combine(sRoot, "a.txt"), sArchive = Path.Combine(sRoot, "a.zip");
            File.WriteAllText(sFile, "SSN " + SSN);
            File.WriteAllText(sArchive, "older");
            cWhat2Search oSaved = cGlobal.oWhat2Search;
            cGlobal.oWhat2Search = new cWhat2Search { ScanOptions = new cScanOptions() };
            var aTexts = new List<string>();
            var oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                foreach (cMessageBox f in Application.OpenForms.OfType<cMessageBox>().ToList())
                {
                    aTexts.Add(f.Controls.OfType<Label>().First().Text);
                    f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.No).PerformClick();
                }
            };
            try
            {
                using (CalsaDex.UserControls.ucScanner oScanner = new CalsaDex.UserControls.ucScanner { BindingContext = new BindingContext() })
                {
                    // The file tab's grid: a tick column, then columns bound by name; cell 5 holds the file.
                    var oGrid = SettingsTests.Field<DataGridView>(oScanner, "dataGridView5");
                    DataTable oTable = new DataTable();
                    oTable.Columns.Add(oGrid.Columns[5].DataPropertyName).DefaultValue = sFile;
                    oTable.Rows.Add(oTable.NewRow());
                    oGrid.DataSource = oTable;
                    oGrid.Rows[0].Cells[0].Value = true;
                    SetField(oScanner, "m_PasswordApplyForAll", true);
                    SetField(oScanner, "m_EncryptionPassword", "pw1");
                    oTimer.Start();
                    SettingsTests.Call(oScanner, "DecryptOutlook", 21);
                }
            }
            finally { oTimer.Stop(); cGlobal.oWhat2Search = oSaved; }
            Assert.Contains(aTexts, t => t.Contains(sFile));
            Assert.Equal(new[] { sFile, sArchive, sMail }.OrderBy(f => f), Directory.GetFiles(sRoot, "*", SearchOption.AllDirectories).OrderBy(f => f));
        }

        // Protecting with WinRAR where WinRAR is not installed protects nothing, and says so.
        [Fact]
        public void AProtectionThatCannotArchiveReportsFailureAndKeepsTheMail()
        {
            cOutlook oOutlook = NewOutlook();
            string[] aIds = ScanForSsn(oOutlook);
            oOutlook.What2Search.ScanOptions.EncryptionType = eEncryptionType.enumWinrar;
            Assert.False(oOutlook.EncryptEmail(aIds[0], aIds[1], aIds[2], "pw1"));
            Assert.False(oOutlook.EncryptAttachment(aIds[0], aIds[1], aIds[2], "card.txt", 1, "pw1"));
            MimeMessage oMessage = Stored(aIds);
            Assert.Contains(SSN, oMessage.TextBody);
            Assert.Equal("card " + Card + " here", AttachmentText(oMessage));
        }

        // Shredding values reports its progress with the progress object of that shred.
        [Fact]
        public void ShreddingValuesReportsItsProgress()
        {
            cOutlook oOutlook = NewOutlook();
            string[] aIds = ScanForSsn(oOutlook);
            var aProgress = new List<cProgressEventArg>();
            oOutlook.DeleteProgress += (s, e) => aProgress.Add(e);
            Assert.True(oOutlook.DeleteEmail(aIds[0], aIds[1], aIds[2], new List<string> { SSN }, ""));
            Assert.True(aProgress.Count > 1);
            Assert.DoesNotContain(null, aProgress);
        }

        // Protecting an attachment of a mail that can't be saved, as it is open elsewhere, fails.
        [Fact]
        public void ProtectingAnAttachmentOfAMailThatCannotBeSavedFails()
        {
            cOutlook oOutlook = NewOutlook();
            string[] aIds = ScanForSsn(oOutlook);
            using (File.Open(sMail, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.False(oOutlook.EncryptAttachment(aIds[0], aIds[1], aIds[2], "card.txt", 1, "pw1"));
        }

        // A workbook's values are masked whatever the case of the value or of the cell, on a sheet of one cell too.
        [Fact]
        public void RedactingAWorkbookMasksValuesInAnyCase()
        {
            string sXlsx = Path.Combine(sRoot, "a.xlsx");
            foreach (bool bShred in new[] { false, true })
            {
                NPOI.XSSF.UserModel.XSSFWorkbook oBook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                NPOI.SS.UserModel.IRow oRow = oBook.CreateSheet("S").CreateRow(0);
                oRow.CreateCell(0).SetCellValue("Name: Ann Lee");
                oRow.CreateCell(1).SetCellValue("Mail: ANN@EXAMPLE.COM");
                oBook.CreateSheet("One").CreateRow(0).CreateCell(0).SetCellValue("Ann Lee");
                using (FileStream oStream = File.Create(sXlsx)) oBook.Write(oStream);
                string sPattern = System.Text.RegularExpressions.Regex.Escape("Ann Lee") + "|" + System.Text.RegularExpressions.Regex.Escape("ann@example.com");
                if (bShred) cOutlook.ReadDOCXXLSXAndReplace(sXlsx, sPattern, ".xlsx");
                else NewOutlook().ReadDOCXXLSX(sXlsx, sPattern, ".xlsx");
                using (FileStream oStream = File.OpenRead(sXlsx)) oRow = new NPOI.XSSF.UserModel.XSSFWorkbook(oStream).GetSheetAt(0).GetRow(0);
                Assert.Equal("Name: XXXXXXXXXX", oRow.GetCell(0).StringCellValue);
                Assert.Equal("Mail: XXXXXXXXXX", oRow.GetCell(1).StringCellValue);
                using (FileStream oStream = File.OpenRead(sXlsx)) Assert.Equal("XXXXXXXXXX", new NPOI.XSSF.UserModel.XSSFWorkbook(oStream).GetSheetAt(1).GetRow(0).GetCell(0).StringCellValue);
            }
        }

        static void SetField(object o, string sName, object oValue) => o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, oValue);

        // An encoded-word subject (Q, B, or Q with "=20" for a space) is redacted in its decoded text and written back encoded, within its old length.
        [Fact]
        public void ThunderbirdRedactsEncodedSubjectsInPlace()
        {
            Func<string, string> B = t => "=?UTF-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(t)) + "?=";
            string[][] aSubjects = { new[] { "=?UTF-8?Q?SSN_" + SSN + "_caf=C3=A9?=", "=?UTF-8?Q?SSN_XXXXXXXXXXX_caf=C3=A9?=" }, new[] { B("SSN " + SSN + " caf\u00e9"), B("SSN XXXXXXXXXXX caf\u00e9") }, new[] { "=?UTF-8?Q?SSN=20" + SSN + "?=", "=?UTF-8?Q?SSN_XXXXXXXXXXX?=  " } };
            string[] aMails = aSubjects.Select(a => "From - Mon Jan 01 10:00:00 2024\r\nSubject: " + a[0] + "\r\nContent-Transfer-Encoding: 7bit\r\n\r\nHello\r\n\r\n").ToArray();
            string sPath = Path.Combine(sRoot, "Encoded");
            File.WriteAllText(sPath, string.Concat(aMails));
            cThunderbird oThunderbird = new cThunderbird();
            for (int i = 0, n = 0; i < aMails.Length; n += aMails[i++].Length)
                Assert.True(oThunderbird.RedactMail(sPath, n, aMails[i].Length, SSN));
            Assert.Equal(string.Concat(aMails.Select((m, i) => m.Replace(aSubjects[i][0], aSubjects[i][1]))), File.ReadAllText(sPath));
        }
    }
}
