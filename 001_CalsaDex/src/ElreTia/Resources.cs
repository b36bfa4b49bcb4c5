namespace ElreTia
{
    /// <summary>
    /// Table and column names of the scan options in the settings database, and the plain
    /// values the settings screen builds its SQL and path checks from. The option tables keep
    /// their columns in the order cScanOptions reads them by index.
    /// </summary>
    public static class Resources
    {
        public const string CLASSNAME_SCANOPTION = "cScanOptions";
        // Callers add the dot themselves.
        public const string ARCHIVE_EXTENSION_ORIGNAL = "zip";

        public const string TABLE_NAME_OUTLOOK_SEARCH_OPTIONS = "tblOutlookSearchOptions";
        public const string TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS = "tblFileSystemSearchOptions";
        public const string TABLE_NAME_MiscOptions = "tblMiscOptions";
        public const string TABLE_NAME_MiscOptions_Old = "MiscOptions";
        public const string TABLE_NAME_VaultOption = "tblVaultOption";
        // LoadSearchOptions reads back, by ICallingModule, the rows SaveSearchOptions writes; the
        // vault filters of cFilterText and the home screen read them by the field names below.
        public const string TABLE_NAME_SearchOptions = "tblSearchOptions";
        public const string TABLE_NAME_FILTER = TABLE_NAME_SearchOptions;

        public const string FIELD_NAME_ID = "ID";
        public const string FIELD_NAME_General_Options = "General_Options";
        public const string FIELD_NAME_OnlyCheckNewerMails = "OnlyCheckNewerMails";
        public const string FIELD_NAME_CheckNewFilesOnly = "CheckNewFilesOnly";
        public const string FIELD_NAME_CheckDate = "CheckDate";
        public const string FIELD_NAME_FileType = "FileType";
        public const string FIELD_NAME_LimitAttachmentSize = "LimitAttachmentSize";
        public const string FIELD_NAME_AttachmentSize = "AttachmentSize";
        public const string FIELD_NAME_LimitSize = "LimitSize";
        public const string FIELD_NAME_MaxSize = "MaxSize";
        public const string FIELD_NAME_InclusionFilter = "InclusionFilter";
        public const string FIELD_NAME_ExclusionFilter = "ExclusionFilter";
        public const string FIELD_NAME_SearchLocationOptions = "SearchLocationOptions";
        public const string FIELD_NAME_SearchFolders = "SearchFolders";
        public const string FIELD_NAME_IncludeFolders = "IncludeFolders";
        public const string FIELD_NAME_ExcludeFolders = "ExcludeFolders";
        public const string FIELD_NAME_ScanAttachment = "ScanAttachment";
        public const string FIELD_NAME_VAULT_SEARCH_OPTIONS = "VAULT_SEARCH_OPTIONS";
        public const string FIELD_NAME_Reserved_1 = "Reserved_1";
        public const string FIELD_NAME_Reserved_2 = "Reserved_2";
        public const string FIELD_NAME_Reserved_3 = "Reserved_3";
        public const string FIELD_NAME_Reserved_4 = "Reserved_4";
        // ALL is an SQL keyword, so this column name is quoted.
        public const string FIELD_NAME_All = "[All]";
        public const string FIELD_NAME_FIREFOX = "FIREFOX";
        public const string FIELD_NAME_IE = "IE";
        public const string FIELD_NAME_OUTLOOK = "OUTLOOK";
        public const string FIELD_NAME_Filesystem = "Filesystem";
        public const string FIELD_NAME_OUTLOOKEXPRESS = "OUTLOOKEXPRESS";
        public const string FIELD_NAME_WINDOWSMAIL = "WINDOWSMAIL";
        public const string FIELD_NAME_Registry = "Registry";
        public const string FIELD_NAME_THUNDERBIRD = "THUNDERBIRD";
        public const string FIELD_NAME_CHROME = "CHROME";
        public const string FIELD_NAME_Safari = "Safari";
        // The type id (column 1) and whether its search is on (column 2), as the filters read them.
        public const string FIELD_NAME_CallingModuleID = "PersonalInfoType_Id";
        public const string FIELD_NAME_ISearch = "Active";
        public const string FIELD_NAME_ICallingModule = "ICallingModule";
        // Filled from the row by the table's triggers: its module, its type id and its type's category.
        public const string FIELD_NAME_CallingModule = "CallingModule";
        public const string FIELD_NAME_Value = "value";
        public const string FIELD_NAME_Category = "Category";

        public const string ExcepionsStr = "Exception";
        public const string DLCPersonalInformationVaultSplitter = "\\";
        public const string SemiColumn = ";";
        public const string EqualStr = "=";
        public const string LDelRowQuery = "DELETE FROM ";
        public const string TabNamesMap = "Map";
        public const string TabNamesHealthRecord = "HealthRecord";
        public const string KeyName = "Keys";
        public const string TableNameCreditCard = "CreditCard";
        public const string TableNameSocialSecurity = "SocialSecurity";
        public const string TableNameDriversLicense = "DriversLicense";
        public const string TableNamePersonalPresciption = "PersonalPrescription";
        public const string TableNameBankAccountNum = "BankAccountNum";
        public const string AttrID = "ID";
        public const string AttrRecordID = "RecordID";
        public const string AttrKeyID = "KeyID";
        public const string AttrCardID = "CardID";
        public const string AttrSSID = "SSID";
        public const string AttrLicenseID = "LicenseID";
        public const string AttrPresID = "PresID";
        public const string AttrBankAccID = "BankAccID";
    }
}
