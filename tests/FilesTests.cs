using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using ElreTia;
using Microsoft.Win32;
using NPOI.XSSF.UserModel;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace CalsaDex.Tests
{
    public class FilesTests : IDisposable
    {
        const string SSN = "123-45-6789", Card = "4111 1111 1111 1111", Phone = "(555) 123-4567";
        static readonly string Planted = "Name: John, SSN " + SSN + ", card " + Card + ", phone " + Phone + ".";
        readonly string sDir = Path.Combine(Path.GetTempPath(), "filestest" + Guid.NewGuid().ToString("N"));

        public FilesTests() { Directory.CreateDirectory(sDir); }
        public void Dispose() { Directory.Delete(sDir, true); }

        static cWhat2Search NewWhat2Search(string sFolder = null)
        {
            cWhat2Search o = new cWhat2Search();
            o.ScanOptions = new cScanOptions();
            o.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();
            o.ScanOptions.FileSystemScanOptions.SearchOptions = new cCommonSearchOptions();
            cGeneralSearchOption g = o.ScanOptions.FileSystemScanOptions.SearchOptions.GeneralSearchOptions;
            g.SocialSecNo = g.CreditCard = g.Telephone = true;
            o.ScanOptions.FileSystemScanOptions.FileTypeScanOptions = SearchInFilters.SearchInAllFilesTypes;
            o.ScanOptions.FileSystemScanOptions.SearchLocationOptions = FileSearchLocationOptions.SearchInCustomLocations;
            if (sFolder != null) o.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(new cIncludeExcludeFolder(sFolder, true));
            return o;
        }

        static string[] Found(string sText)
        {
            cFilterText oFilter = new cFilterText { What2search = NewWhat2Search() };
            Assert.True(oFilter.ProcessText(sText));
            return oFilter.Result.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]).ToArray();
        }

        static void AssertAllThree(string[] aFound)
        {
            Assert.Contains("Social Security No=" + SSN, aFound);
            Assert.Contains("Credit Card=" + Card, aFound);
            Assert.Contains("Telephone No=" + Phone, aFound);
        }

        [Fact]
        public void WholeWordHitsInOrdinaryTextAreKept() => AssertAllThree(Found(Planted));

        [Fact]
        public void SsnIsTheNumberItselfEvenAtTheStart() => Assert.Equal(new[] { "Social Security No=" + SSN }, Found(SSN + " is mine"));

        [Fact]
        public void CardGroupsSplitByDashesOrSpacesPass()
        {
            Assert.Contains("Credit Card=4111-1111-1111-1111", Found("card 4111-1111-1111-1111 ok"));
            Assert.Contains("Credit Card=" + Card, Found("card " + Card + " ok"));
            Assert.Empty(Found("card 4111 11111111-1111 ok"));
        }

        [Fact]
        public void FileSystemScanFindsThePlantedNumbers()
        {
            File.WriteAllText(Path.Combine(sDir, "a.txt"), Planted);
            cFileSystem oScan = new cFileSystem { What2Search = NewWhat2Search(sDir) };
            Assert.True(oScan.Scan());
            string[] aFound = oScan.ScanResult.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]).ToArray();
            AssertAllThree(aFound);
            Assert.All(oScan.ScanResult.Rows.Cast<DataRow>(), r => Assert.Equal("a.txt", r[4]));

            cShredder oShredder = new cShredder { FilePath = Path.Combine(sDir, "a.txt") };
            Assert.True(oShredder.startShredder(false, null));
            Assert.False(File.Exists(oShredder.FilePath));
        }

        // cGetText picks the reader by extension through hidden strings, so these readers are tried directly.
        [Fact]
        public void DocumentReadersGiveTheirText()
        {
            string sDocx = Path.Combine(sDir, "a.docx"), sXlsx = Path.Combine(sDir, "a.xlsx"), sPdf = Path.Combine(sDir, "a.pdf");
            using (WordprocessingDocument oDoc = WordprocessingDocument.Create(sDocx, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                oDoc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text(Planted)))));
            XSSFWorkbook oBook = new XSSFWorkbook();
            oBook.CreateSheet("S").CreateRow(0).CreateCell(0).SetCellValue(Planted);
            using (FileStream oStream = File.Create(sXlsx)) oBook.Write(oStream);
            PdfDocumentBuilder oPdf = new PdfDocumentBuilder();
            oPdf.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText(Planted, 10, new PdfPoint(20, 700), oPdf.AddStandard14Font(Standard14Font.Helvetica));
            File.WriteAllBytes(sPdf, oPdf.Build());

            AssertAllThree(Found(new cWord { FilePathName = sDocx }.GetText()));
            AssertAllThree(Found(new cExcel { FilePathName = sXlsx }.GetText()));
            AssertAllThree(Found(new cPdf2Text { PdfPath = sDir, PdfName = "a.pdf" }.ParsePdfText()));

            cWord oWord = new cWord { FilePathName = sDocx };
            oWord.olstContentFound.Add(SSN);
            Assert.True(oWord.UpdateDOCXText());
            Assert.Contains("SSN XXXXXXXXXXX,", oWord.GetText());
        }

        [Fact]
        public void RedactingAWorkbookMasksItsTextAndLeavesUnmatchedNumbersAsNumbers()
        {
            string sXlsx = Path.Combine(sDir, "a.xlsx"), sXls = Path.Combine(sDir, "a.xls");
            XSSFWorkbook oBook = new XSSFWorkbook();
            oBook.CreateSheet("S").CreateRow(0).CreateCell(0).SetCellValue("SSN " + SSN + " kept");
            using (FileStream oStream = File.Create(sXlsx)) oBook.Write(oStream);
            cExcel oExcel = new cExcel { FilePathName = sXlsx };
            oExcel.olstContentFound.Add(SSN);
            Assert.True(oExcel.Update());
            Assert.Contains("SSN XXXXXXXXXXX kept", new cExcel { FilePathName = sXlsx }.GetText());

            NPOI.HSSF.UserModel.HSSFWorkbook oOld = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.IRow oRow = oOld.CreateSheet("S").CreateRow(0);
            oRow.CreateCell(0).SetCellValue("SSN " + SSN + " kept");
            oRow.CreateCell(1).SetCellValue(9123456789);
            using (FileStream oStream = File.Create(sXls)) oOld.Write(oStream);
            oExcel = new cExcel { FilePathName = sXls };
            oExcel.olstContentFound.Add(SSN);
            oExcel.olstContentFound.Add("123456789");
            Assert.True(oExcel.Update());
            using (FileStream oStream = File.OpenRead(sXls)) oRow = new NPOI.HSSF.UserModel.HSSFWorkbook(oStream).GetSheetAt(0).GetRow(0);
            Assert.Equal("SSN XXXXXXXXXXX kept", oRow.GetCell(0).StringCellValue);
            Assert.Equal(NPOI.SS.UserModel.CellType.Numeric, oRow.GetCell(1).CellType);
        }

        [Fact]
        public void RedactingMasksExactlyTheMatchInUtf16AndUtf8Files()
        {
            string s16 = Path.Combine(sDir, "a16.txt"), s8 = Path.Combine(sDir, "a8.txt");
            File.WriteAllText(s16, "SSN " + SSN + " kept", System.Text.Encoding.Unicode);
            File.WriteAllText(s8, "Name José kept", System.Text.Encoding.UTF8);
            Assert.True(new cContentUpdater { FilePathName = s16 }.Update(new System.Collections.Generic.List<string> { SSN }));
            Assert.True(new cContentUpdater { FilePathName = s8 }.Update(new System.Collections.Generic.List<string> { "josé" }));
            Assert.Equal("SSN XXXXXXXXXXX kept", File.ReadAllText(s16));
            Assert.Equal("Name XXXXX kept", File.ReadAllText(s8));
        }

        [Fact]
        public void EncryptingLeavesAnArchiveThatOpensWithItsPassword()
        {
            string sFile = Path.Combine(sDir, "a.txt"), sZip = Path.Combine(sDir, "a.zip"), sOut = Path.Combine(sDir, "out");
            File.WriteAllText(sFile, Planted);
            Assert.True(new cEncryptionType { SourceFileName = sFile, EncryptFileName = sZip, Password = "pw1" }.Encrypt());
            Assert.False(new cEncryptionType { SourceFileName = sZip, EncryptFileName = sOut, Password = "wrong" }.Decrypt() && File.ReadAllText(Path.Combine(sOut, "a.txt")) == Planted);
            Assert.True(new cEncryptionType { SourceFileName = sZip, EncryptFileName = sOut, Password = "pw1" }.Decrypt());
            Assert.Equal(Planted, File.ReadAllText(Path.Combine(sOut, "a.txt")));
        }

        [Fact]
        public void StoppingAnEncryptionEndsItAndTheNextRunStillWorks()
        {
            string sZip = Path.Combine(sDir, "a.zip");
            File.WriteAllText(Path.Combine(sDir, "a.txt"), Planted);
            bool bStopNow = true;
            cEncryptionType oJob = new cEncryptionType { SourceFileName = Path.Combine(sDir, "a.txt"), EncryptFileName = sZip, Password = "pw1" };
            oJob.EncryptionProgress += (s, e) => { if (bStopNow) oJob.Stop = true; };
            Assert.False(oJob.Encrypt());
            Assert.False(File.Exists(sZip));
            bStopNow = false;
            Assert.True(oJob.Encrypt());
            Assert.True(File.Exists(sZip));
        }

        [Fact]
        public void RegistryScanFindsAPlantedValueThenRedactsAndDeletesIt()
        {
            using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(@"Software\FilesTest"))
                oKey.SetValue("Note", "SSN " + SSN + " kept");
            try
            {
                cRegistry oRegistry = new cRegistry { What2Search = NewWhat2Search() };
                Assert.True(oRegistry.Scan());
                DataRow oRow = oRegistry.ScanResult.Rows.Cast<DataRow>().Single(r => r[3].ToString().EndsWith(@"\FilesTest", StringComparison.OrdinalIgnoreCase) && (string)r[1] == SSN);
                Assert.True(oRegistry.RedactValue((string)oRow[3], (string)oRow[5], Regex.Escape(SSN)));
                using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(@"Software\FilesTest"))
                    Assert.Equal("SSN XXXXXXXXXXX kept", oKey.GetValue("Note"));
                Assert.True(oRegistry.DeleteValue((string)oRow[3], (string)oRow[5]));
                using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(@"Software\FilesTest"))
                    Assert.Null(oKey.GetValue("Note"));
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(@"Software\FilesTest", false); }
        }

        [Fact]
        public void RedactingAnExpandableValueKeepsItsVariables()
        {
            using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(@"Software\FilesTestExpand"))
                oKey.SetValue("Note", @"%HOME%\notes SSN " + SSN, RegistryValueKind.ExpandString);
            try
            {
                Assert.True(new cRegistry().RedactValue(Registry.CurrentUser.Name + @"\Software\FilesTestExpand", "Note", Regex.Escape(SSN)));
                using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(@"Software\FilesTestExpand"))
                    Assert.Equal(@"%HOME%\notes SSN XXXXXXXXXXX", oKey.GetValue("Note", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(@"Software\FilesTestExpand", false); }
        }

        // A rewritten .xls that comes out shorter than the file it replaces leaves no stale bytes behind.
        [Fact]
        public void RedactingAnOldWorkbookThatShrinksLeavesNoStaleBytes()
        {
            string sXls = Path.Combine(sDir, "b.xls");
            NPOI.HSSF.UserModel.HSSFWorkbook oOld = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet oSheet = oOld.CreateSheet("S");
            cExcel oExcel = new cExcel { FilePathName = sXls };
            for (int i = 0; i < 400; i++)
            {
                oSheet.CreateRow(i).CreateCell(0).SetCellValue(123456000 + i);
                oExcel.olstContentFound.Add((123456000 + i).ToString());
            }
            using (FileStream oStream = File.Create(sXls)) oOld.Write(oStream);
            Assert.True(oExcel.Update());
            byte[] aFile = File.ReadAllBytes(sXls);
            using (MemoryStream oStream = new MemoryStream())
            {
                new NPOI.HSSF.UserModel.HSSFWorkbook(new MemoryStream(aFile)).Write(oStream);
                Assert.Equal(oStream.Length, aFile.Length);
            }
        }

        // A colour tag such as [Red] in a number format does not make the number a date.
        [Fact]
        public void NumbersInAColouredNegativeFormatAreReadAndRedactedAsNumbers()
        {
            string sXls = Path.Combine(sDir, "c.xls");
            NPOI.HSSF.UserModel.HSSFWorkbook oOld = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ICell oCell = oOld.CreateSheet("S").CreateRow(0).CreateCell(0);
            oCell.SetCellValue(123456789);
            oCell.CellStyle = oOld.CreateCellStyle();
            oCell.CellStyle.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("#,##0_);[Red](#,##0)");
            using (FileStream oStream = File.Create(sXls)) oOld.Write(oStream);
            Assert.Equal("123,456,789\t", new cExcel { FilePathName = sXls }.GetText().Trim('\r', '\n'));
            cExcel oExcel = new cExcel { FilePathName = sXls };
            oExcel.olstContentFound.Add("123,456,789");
            Assert.True(oExcel.Update());
            Assert.Equal("XXXXXXXXXXX\t", new cExcel { FilePathName = sXls }.GetText().Trim('\r', '\n'));
        }

        // A .xlsx that is no zip archive, as a password-protected one is not, fails to redact and says so.
        [Fact]
        public void RedactingAWorkbookThatCannotBeUnpackedReportsFailure()
        {
            string sXlsx = Path.Combine(sDir, "d.xlsx");
            File.WriteAllText(sXlsx, "SSN " + SSN);
            cExcel oExcel = new cExcel { FilePathName = sXlsx };
            oExcel.olstContentFound.Add(SSN);
            Assert.False(oExcel.Update());
        }

        // A file that is gone, or holds no mail store, is not redacted and counts no messages.
        [Fact]
        public void MissingFilesAreNotRedactedAndCountNoMessages()
        {
            string sMissing = Path.Combine(sDir, "gone");
            cRtf2Text oRtf = new cRtf2Text { FilePathName = sMissing + ".rtf" };
            oRtf.olstContentFound.Add(SSN);
            Assert.False(oRtf.Redact());
            Assert.Equal(0, new cDBX { DBXFilePathName = sMissing + ".dbx" }.MessageCount);
            File.WriteAllText(sMissing + ".dbx", "");
            Assert.Equal(0, new cDBX { DBXFilePathName = sMissing + ".dbx" }.MessageCount);
        }

        // Placeholder SSNs are skipped however they are spaced.
        [Fact]
        public void PlaceholderSsnsWrittenWithSpacesAreNotReported() =>
            Assert.Equal(new[] { "Social Security No=078 05 1120" }, Found("SSN 078 05 1120, sample 123 45 6789 or 111 11 1111"));

        // The area number (first three digits) of an SSN names its issuing state.
        [Fact]
        public void IssuedAreaNumbersGiveTheirOwnState()
        {
            Assert.Equal(new[] { "Colorado", "South Carolina", "Enumeration at Entry (Mexico)", "Hawaii", "Florida" }, new[] { "650", "655", "730", "750", "772" }.Select(cGlobal.GetSSNState));
            Assert.Equal(new[] { "Not Issued", "Not Issued", "Not Issued" }, new[] { "666", "740", "773" }.Select(cGlobal.GetSSNState));
            Assert.Equal(new[] { "North Dakota", "South Dakota", "Nebraska", "Kansas", "Montana", "Idaho", "Wyoming" }, new[] { "502", "503", "505", "515", "516", "519", "520" }.Select(cGlobal.GetSSNState));
            Assert.Equal(new[] { "West Virginia", "North Carolina", "Ohio", "Oklahoma", "Texas", "Missouri" }, new[] { "232", "237", "268", "440", "449", "500" }.Select(cGlobal.GetSSNState));
        }
    }
}
