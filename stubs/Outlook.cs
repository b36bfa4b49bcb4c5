// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook; Outlook is a host program not here): the enums the code names.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olPostItem = 6 }
    public enum OlSaveAsType { olMSG = 3, olHTML = 5 }
    public enum OlAttachmentType { olByValue = 1, olEmbeddeditem = 5 }
    public enum OlBodyFormat { olFormatPlain = 1, olFormatHTML = 2, olFormatRichText = 3 }
}
