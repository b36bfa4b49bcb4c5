using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class BrowserEnginesTests : IDisposable
    {
        const string Ssn = "SSN: 123-45-6789", Card = "4111111111111111", Phone = "Call 555-123-4567 now";
        readonly string sHome = Path.Combine(Path.GetTempPath(), "aipbr-" + Guid.NewGuid().ToString("N"));
        readonly string[] sVars = { "XDG_DATA_HOME", "XDG_CONFIG_HOME", "URLHISTORY_FILE" }, sSaved;

        public BrowserEnginesTests()
        {
            Directory.CreateDirectory(sHome);
            sSaved = sVars.Select(Environment.GetEnvironmentVariable).ToArray();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(sHome, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(sHome, "config"));
        }

        public void Dispose()
        {
            for (int i = 0; i < sVars.Length; i++) Environment.SetEnvironmentVariable(sVars[i], sSaved[i]);
            Directory.Delete(sHome, true);
        }

        static cWhat2Search What2Search()
        {
            var w = new cWhat2Search { ScanOptions = new cScanOptions() };
            w.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions { SearchOptions = new cCommonSearchOptions() };
            var g = w.ScanOptions.FileSystemScanOptions.SearchOptions.GeneralSearchOptions;
            g.SocialSecNo = g.CreditCard = g.Telephone = true;
            return w;
        }

        static object Sql(string sFile, string sSql, params object[] oValues)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            using (var c = new SQLiteConnection("Data Source=" + sFile))
            using (var cmd = new SQLiteCommand(sSql, c))
            {
                c.Open();
                for (int i = 0; i < oValues.Length; i++) cmd.Parameters.AddWithValue("@p" + i, oValues[i]);
                return cmd.ExecuteScalar();
            }
        }

        static string Values(DataTable dt, string sCol)
        {
            return string.Join("|", dt.Rows.Cast<DataRow>().Select(r => r[sCol]));
        }

        static void PlantChromium(string sProfile)
        {
            string sWeb = Path.Combine(sProfile, "Web Data");
            Sql(sWeb, "CREATE TABLE autofill(name, value); CREATE TABLE credit_cards(guid, name_on_card, expiration_month, expiration_year, card_number_encrypted BLOB, date_modified); INSERT INTO autofill VALUES('ssn', @p0); INSERT INTO credit_cards VALUES('g1', 'Jo Doe', 1, 2030, @p1, 0)", Ssn, System.Text.Encoding.UTF8.GetBytes(Card));
            Sql(Path.Combine(sProfile, "History"), "CREATE TABLE urls(url, title); INSERT INTO urls VALUES('https://example.com/', @p0)", Phone);
            Sql(Path.Combine(sProfile, "Login Data"), "CREATE TABLE logins(origin_url, username_value, password_value BLOB); INSERT INTO logins VALUES('https://example.com/', 'jo', X'7631303030')");
        }

        static void ScanAndRemoveChromium(cGoogleChrome oEngine, string sProfile)
        {
            oEngine.What2Search = What2Search();
            Assert.True(oEngine.Installed);
            Assert.True(oEngine.Scan());
            Assert.Contains("123-45-6789", Values(oEngine.ScanResult, "Value"));
            Assert.Contains("555-123-4567", Values(oEngine.ScanResult, "Value"));
            Assert.Contains(Card, Values(oEngine.ScanResultCC, "Card Number"));
            DataRow dr = oEngine.ScanResult.Select("Value LIKE '%123-45-6789%'")[0];
            Assert.True(oEngine.RemovePassword((string)dr["Location"], (string)dr["UserName"]));
            Assert.True(oEngine.RemoveCreditCard((string)oEngine.ScanResultCC.Rows[0]["Guid"]));
            Assert.Equal(0L, Sql(Path.Combine(sProfile, "Web Data"), "SELECT COUNT(*) FROM autofill"));
            Assert.Equal(0L, Sql(Path.Combine(sProfile, "Web Data"), "SELECT COUNT(*) FROM credit_cards"));
        }

        [Fact]
        public void ChromeFindsAndRemovesPlantedItems()
        {
            string sProfile = Path.Combine(sHome, "data", "Google", "Chrome", "User Data", "Default");
            PlantChromium(sProfile);
            ScanAndRemoveChromium(new cGoogleChrome(), sProfile);
        }

        // Opera runs Chrome's engine (removal is Chrome's test) on its own profile folder, and reports its card count.
        [Fact]
        public void OperaScansItsOwnProfileAndReportsItsCards()
        {
            string sProfile = Path.Combine(sHome, "config", "Opera Software", "Opera Stable");
            PlantChromium(sProfile);
            var oOpera = new cOpera();
            int nCards = 0;
            oOpera.SetCardFoundHandler((n, a) => nCards = n);
            Assert.True(oOpera.IsInstalled());
            oOpera.What2Search = What2Search();
            Assert.True(oOpera.Scan());
            Assert.Equal(1, nCards);
        }

        [Fact]
        public void InternetExplorerFindsAndRemovesPlantedItems()
        {
            string sStore = Path.Combine(sHome, "history.txt"), sTime = DateTime.UtcNow.ToFileTimeUtc().ToString();
            Environment.SetEnvironmentVariable("URLHISTORY_FILE", sStore);
            File.WriteAllLines(sStore, new[] { "https://a.example/\t" + Ssn + "\t" + sTime, "https://b.example/\tcard " + Card + "\t" + sTime, "https://c.example/\t" + Phone + "\t" + sTime });
            var oIE = new cInternetExplorer { What2Search = What2Search() };
            Assert.True(oIE.Scan());
            string sValues = Values(oIE.ScanResult, "Type");
            Assert.Contains("123-45-6789", sValues);
            Assert.Contains("555-123-4567", sValues);
            Assert.Contains(Card, sValues);
            oIE.RemoveSavedURL((string)oIE.ScanResult.Select("Type LIKE '%123-45-6789%'")[0]["Website"]);
            Assert.DoesNotContain("a.example", File.ReadAllText(sStore));
            Assert.Contains("b.example", File.ReadAllText(sStore));
        }

        [Fact]
        public void FirefoxFindsAndRemovesPlantedItems()
        {
            string sRoot = Path.Combine(sHome, "config", "Mozilla", "Firefox"), sProfile = Path.Combine(sRoot, "Profiles", "t.default");
            Directory.CreateDirectory(sProfile);
            File.WriteAllText(Path.Combine(sRoot, "profiles.ini"), "[Profile0]\nName=default\nIsRelative=1\nPath=Profiles/t.default\n");
            Sql(Path.Combine(sProfile, "places.sqlite"), "CREATE TABLE moz_places(url, title); INSERT INTO moz_places VALUES('https://example.com/', @p0)", Phone);
            Sql(Path.Combine(sProfile, "formhistory.sqlite"), "CREATE TABLE moz_formhistory(fieldname, value); INSERT INTO moz_formhistory VALUES('ssn', @p0), ('cc', @p1)", Ssn, Card);
            File.WriteAllText(Path.Combine(sProfile, "logins.json"), "{\"logins\":[{\"hostname\":\"https://example.com\",\"formSubmitURL\":\"https://example.com/ 555-123-4567 \",\"guid\":\"{g1}\"}]}");
            var oFireFox = new cFireFox { What2Search = What2Search() };
            int nFound = 0;
            oFireFox.ItemFoundProgress += (n, a) => nFound = n;
            Assert.True(oFireFox.Installed);
            Assert.True(oFireFox.Scan());
            string sValues = Values(oFireFox.ScanResult, "Data");
            Assert.Contains("123-45-6789", sValues);
            Assert.Contains("555-123-4567", sValues);
            Assert.Contains(Card, sValues);
            Assert.Equal(oFireFox.ScanResult.Rows.Count, nFound);
            Assert.True(oFireFox.RemovePassword("ssn", Ssn));
            Assert.True(oFireFox.RemovePassword("https://example.com", "{g1}"));
            Assert.Equal(1L, Sql(Path.Combine(sProfile, "formhistory.sqlite"), "SELECT COUNT(*) FROM moz_formhistory"));
            Assert.DoesNotContain("g1", File.ReadAllText(Path.Combine(sProfile, "logins.json")));
        }
    }
}
