using Xceed.FileSystem;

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
}
