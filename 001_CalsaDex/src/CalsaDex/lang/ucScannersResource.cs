namespace CalsaDex.lang
{
    /// <summary>
    /// Keys of the scan screen's texts in the language INI; each key is its own name.
    /// </summary>
    public static class ucScannersResource
    {
        public const string dgvDisplayCreated = "dgvDisplayCreated";
        public const string dgvclmnContentSubType = "dgvclmnContentSubType";
        public const string dgvclmnContentType = "dgvclmnContentType";
        public const string dgvclmnHMailId = "dgvclmnHMailId";
        public const string dgvclmnHasAttachments = "dgvclmnHasAttachments";
        public const string dgvclmnModDate = "dgvclmnModDate";
        public const string dgvclmnRiskLevel = "dgvclmnRiskLevel";
        public const string dgvclmnTo = "dgvclmnTo";
        public const string dgvclmnmsolut = "dgvclmnmsolut";
        public const string dtExpiration = "dtExpiration";
        public const string emailClient = "emailClient";
        public const string file = "file";
        public const string lblOESubHeading = "lblOESubHeading";
        public const string network_from = "network_from";
        public const string network_subject = "network_subject";
        public const string reportMessageID = "reportMessageID";
        public const string storagePath = "storagePath";
    }
}
