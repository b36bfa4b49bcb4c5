namespace ElreTia
{
    /// <summary>
    /// Tables of the personal-information types; the scan tables refer to a type through their
    /// PersonalInformationTypeId column.
    /// </summary>
    public static class IdSecureData
    {
        public const string TABLE_PERSONL_INFORMATION_TYPE = "PersonalInformationType";
        public const string TABLE_SCAN_PERSONL_INFORMATION_TYPE = "ScanPersonalInformationType";
        public const string TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW = "ScanPersonalInformationTypeNew";
        public const string TABLE_SCAN_PERSONAL_DOC_PI_LOCATIONS = "ScanPersonalDocPILocations";
    }
}
