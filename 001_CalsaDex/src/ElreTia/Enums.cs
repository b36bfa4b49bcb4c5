namespace ElreTia
{
    /// <summary>
    /// Order matters: the values are numbered from zero in declaration order, so inserting or
    /// reordering members changes any stored or compared numbers.
    /// </summary>
    public enum ePersonalInformationCategory { enumSocialSecurityNo, enumCreditCard, enumTelephoneNo, enumDate, enumOther, enumPassword };
    /// <summary>
    /// Explicit values start at one, so a zero or default value matches no member.
    /// </summary>
    public enum eEncryptionType { enumXceed = 1, enumWinrar = 2, enumEncryption = 3 }; 
    public enum eCallingModule { Outlook, FileSystem };
    /// <summary>
    /// The scan-option enums below are stored in the database as numbers, so their order is
    /// fixed as well. Zero is the default of each options object.
    /// </summary>
    public enum SearchInSpecificTime { SearchIrrespectiveOfTime, SearchInBeforeSpecificDate, SearchInAfterSpecificDate, YearNow };
    public enum EmailSearchInSpecificTime { AllEmails, EmailSearchInBeforeSpecificDate, EmailSearchInAfterSpecificDate, EmailsOfCurrentYear };
    public enum SearchInFilters { SearchInDefaultFilters, SearchInAllFilesTypes, SearchInFileTypes, SearchInKeywords, SearchInThreatFiles, Compressed, Office };
    public enum FileSearchLocationOptions { SearchInUserProfile, MyDocuments, SearchInCommonDocumentsFolder, SearchInAllLocalDrives, SearchInCustomLocations };
    public enum EmailSearchLocationOptions { SearchAllLocations, SearchSelectedProfiles, SearchSelectedProfilesSubFolder, SearchSelectedSubFolders };
    public enum AttachmentSearchInFilters { IncludeSomeExtentionToSearchInAttachments, IncludeAllSupportedExtentionToSearchInAttachments, ExcludeSomeExtentionInAttachmentsFromSearching, ExcludeAllMultimediaExtentionFromSearchInAttachments };
    public enum ExcelVersion { v2007, v2003AndOlder, Invalid };
}
