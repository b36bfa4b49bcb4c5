namespace ElreTia
{
    /// <summary>
    /// One companion utility listed in the utility-kit INI file.
    /// </summary>
    public class cUtilitiesDetails
    {
        public short Key { get; set; }
        public int Priority { get; set; }
        public string ProductName { get; set; }
        public string ProductTitle { get; set; }
        public string ImageURL { get; set; }
        public string Base64String { get; set; }
        public string ButtonText { get; set; }
        public bool IsInstalled { get; set; }
        public string CompletePath { get; set; }
        public string DownloadURL { get; set; }
        public string EULA { get; set; }
        public string PrivacyPolicy { get; set; }
        public string Productkey { get; set; }
        public string ProductFolder { get; set; }
        public string Productexe { get; set; }
        public string ProductkeyVal { get; set; }
        public string Scanparams { get; set; }
        public string KeyFeaturestr1 { get; set; }
        public string KeyFeaturestr2 { get; set; }
        public string KeyFeaturestr3 { get; set; }
    }
}
