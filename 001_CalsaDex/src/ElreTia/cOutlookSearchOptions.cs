using System;
using System.Collections.Generic;

namespace ElreTia
{
    /// <summary>
    /// The mail scanning options, shared by the Outlook, Outlook Express, Windows Mail and
    /// Thunderbird engines. The lists start empty and never null.
    /// </summary>
    public class cOutlookSearchOptions : IDisposable
    {
        public cCommonSearchOptions SearchOptions { get; set; }
        public EmailSearchInSpecificTime OnlyCheckNewerMails { get; set; }
        public DateTime CheckDate { get; set; } = DateTime.MinValue;
        public AttachmentSearchInFilters AttachmentFileTypeScanOptions { get; set; }
        public bool LimitAttachmentFileSize { get; set; }
        public int AttachmentFileSize { get; set; }
        public List<string> InclusionList { get; set; } = new List<string>();
        public List<string> ExclusionList { get; set; } = new List<string>();
        public EmailSearchLocationOptions SearchLocations { get; set; }
        public List<string> SearchableFolders { get; set; } = new List<string>();
        public bool ScanAttachments { get; set; }

        public void Dispose()
        {
            if (SearchOptions != null)
            {
                SearchOptions.Dispose();
                SearchOptions = null;
            }
        }
    }
}
