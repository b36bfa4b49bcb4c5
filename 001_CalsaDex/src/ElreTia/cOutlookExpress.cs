/*
 * Finds the Outlook Express mail stores listed under the current user's registry identities and
 * reads each .dbx file in them with cDBXParser. Each message's subject and body, and optionally
 * the text of its attachments, are passed through a cFilterText. Each Scan call rebuilds the
 * folder list, counts messages to set the progress maximum, then walks the folders file by file,
 * raising ScanProgress as it goes. Each row the filter reports becomes a row in a shared DataTable
 * and is announced through ItemFoundProgress. One Stop flag is checked between steps and passed on
 * to the active filter or text reader, and a stopped scan ends with an "Aborted" status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;

namespace ElreTia
{
    /// <summary>
    /// Holds the state of one scan at a time: the folder list, the shared progress object, the
    /// current filter and parser, and the result table.
    /// </summary>
    public class cOutlookExpress : IDisposable
    {
        public delegate void delScanProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Raised once per stored result row, with the table's row count after the add and the same
        /// values just stored, in column order.
        /// </summary>
        public delegate void delItemFoundProgress(int nItemFound, object[] itemFoundArray);
        public event delScanProgress ScanProgress;
        public event delItemFoundProgress ItemFoundProgress;

        /// <summary>
        /// Each entry is a store folder and an account label joined by "|". The list is rebuilt
        /// from scratch each time the registry is read, and it stays null until that first happens.
        /// </summary>
        List<string> m_FolderCollection;
        cLogger m_oLogger;
        /// <summary>
        /// Set only through the Stop property and never cleared inside this class. Once it is set,
        /// later Scan calls return without doing anything until the caller sets it back to false.
        /// </summary>
        bool m_bStopIt;
        DataTable m_dt;
        cWhat2Search m_oWhat2Search;
        cFilterText m_oFilterText;
        /// <summary>
        /// Created anew by each Scan and reused for every event of that scan, so handlers receive
        /// one object whose Progress, Path and CustomStatus change between calls.
        /// </summary>
        cProgressEventArg m_oProgress;
        cDBXParser m_oDBXParser;
        bool m_bIsOutlookExpressInstalled;

        public cOutlookExpress()
        {
            m_oLogger = new cLogger();
            m_bStopIt = false;
            m_oProgress = null;
            m_bIsOutlookExpressInstalled = false;

            InitLog();
            m_bIsOutlookExpressInstalled = false;
            // The registry is read here only when the OS major version is below 6; otherwise the
            // flag stays false and the folder list stays null. Scan still reads the registry on
            // its own through GetTotalNumberofMails.
            if (Environment.OSVersion.Version.Major < 6)
            {
                EnumerateFoldersInRegistry();
                if (m_FolderCollection.Count > 0)
                {
                    cGlobal.f_checkRedemption();
                    m_bIsOutlookExpressInstalled = true;
                }
            }

            InitDataTable();

        }
        #region Properties
        /// <summary>
        /// Setting this to true makes the scan loops return at their next check, and it lets the
        /// progress handlers tell the running cFilterText or cGetText to stop.
        /// </summary>
        public bool Stop
        {
            get { return m_bStopIt; }
            set { m_bStopIt = value; }
        }

        public System.Data.DataTable ScanResult
        {
            get { return m_dt; }
        }

        public cWhat2Search What2Search
        {
            get { return m_oWhat2Search; }
            set { m_oWhat2Search = value; }
        }
        /// <summary>
        /// ScanPerFile assigns a fresh parser for every .dbx file, so a value set here is replaced
        /// once the first file is scanned.
        /// </summary>
        public cDBXParser oDBXParser
        {
            get { return m_oDBXParser; }
            set { m_oDBXParser = value; }
        }

        public bool IsOutlookExpressInstalled
        {
            get { return m_bIsOutlookExpressInstalled; }
        }
        #endregion

        void InitLog()
        {
            m_oLogger.Logging = cGlobal.Logging;
            m_oLogger.Area = cGlobal.Area;
            m_oLogger.ClassName = "cOutlookExpress";
        }

        /// <summary>
        /// Walks HKCU\Identities. For each identity subkey it reads "Account Name" and opens the
        /// Outlook Express subkey beneath it. It then takes the "Store Root" value from each of
        /// that key's subkeys and expands any environment variables in it.
        /// </summary>
        void EnumerateFoldersInRegistry()
        {
            try
            {
                // A new list on every call keeps repeated scans from piling up entries. An
                // exception part-way through is only logged and leaves whatever was added so far.
                m_FolderCollection = new List<string>();
                Microsoft.Win32.RegistryKey mykey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Identities");
                string updatePath = "\\Microsoft\\Outlook Express";
                if (mykey != null)
                {
                    if (mykey.SubKeyCount > 0)
                    {
                        string[] lpRegistryUniqueID = mykey.GetSubKeyNames();
                        foreach (string item in lpRegistryUniqueID)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                Microsoft.Win32.RegistryKey regAboutUniqueID = mykey.OpenSubKey(item);
                                if (regAboutUniqueID != null)
                                {
                                    object oAccountName = regAboutUniqueID.GetValue("Account Name");
                                    string strAccountName = string.Empty;
                                    if (oAccountName != null)
                                    {
                                        strAccountName = oAccountName.ToString();
                                    }
                                    Microsoft.Win32.RegistryKey unknownSubKey = regAboutUniqueID.OpenSubKey(updatePath);
                                    if (unknownSubKey != null)
                                    {
                                        string[] WhatsInRegistry = unknownSubKey.GetSubKeyNames();
                                        foreach (string registry in WhatsInRegistry)
                                        {
                                            if (!string.IsNullOrEmpty(registry))
                                            {
                                                Microsoft.Win32.RegistryKey regUnknownSubKeys1 = unknownSubKey.OpenSubKey(registry);
                                                if (regUnknownSubKeys1 != null)
                                                {
                                                    object objFolderPath = regUnknownSubKeys1.GetValue("Store Root");
                                                    if (objFolderPath != null)
                                                    {
                                                        string strFolderPath = objFolderPath.ToString();
                                                        strFolderPath = Environment.ExpandEnvironmentVariables(strFolderPath);

                                                        // The store path and the account name are joined
                                                        // with "|", which no Windows path holds, into one
                                                        // entry, and the scan loops split them back at the
                                                        // first "|", taking the first piece as the
                                                        // folder on disk and the second as the label shown
                                                        // in progress and results. For example, a store root
                                                        // of C:\Mail and an account name of Main become
                                                        // "C:\Mail|Main".
                                                        strFolderPath = strFolderPath + "|" + strAccountName;
                                                        // The duplicate check compares the whole joined
                                                        // string. One store folder reached from two
                                                        // identities with different account names therefore
                                                        // appears twice and is scanned twice.
                                                        int nIndex = m_FolderCollection.IndexOf(strFolderPath);
                                                        if (nIndex == -1)
                                                        {
                                                            m_FolderCollection.Add(strFolderPath);
                                                        }
                                                    }
                                                    regUnknownSubKeys1.Close();
                                                    regUnknownSubKeys1 = null;
                                                }
                                            }
                                        }
                                        unknownSubKey.Close();
                                        unknownSubKey = null;
                                    }
                                    regAboutUniqueID.Close();
                                    regAboutUniqueID = null;
                                }
                            }
                        }
                    }
                    mykey.Close();
                    mykey = null;
                }
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("EnumerateFoldersInRegistry", exceptionObject.Message);
            }
        }

        /// <summary>
        /// Columns are created once, all with the default string type, and later calls only clear
        /// the rows. SaveScanResult fills the columns by position, so its value array has to follow
        /// this column order.
        /// </summary>
        void InitDataTable()
        {
            try
            {
                if (m_dt == null)
                {
                    m_dt = new DataTable();
                    m_dt.Columns.Add("Scan File Ident GUID");
                    m_dt.Columns.Add("Scan File Generation");
                    m_dt.Columns.Add("Scan File Seq");
                    m_dt.Columns.Add("Email ID");
                    m_dt.Columns.Add("From");
                    m_dt.Columns.Add("To");
                    m_dt.Columns.Add("Subject");
                    m_dt.Columns.Add("Date");
                    m_dt.Columns.Add("Email File Path");
                    m_dt.Columns.Add("Email File Name");
                    m_dt.Columns.Add("Email Full File Name and Path");
                    m_dt.Columns.Add("Email Index");
                    m_dt.Columns.Add("Is Attached");
                    m_dt.Columns.Add("Attachment Name");
                }
                m_dt.Rows.Clear();
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("InitDataTable", exceptionObject.Message);
            }
        }

        #region Scan functions

        /// <summary>
        /// Returns false only when an exception escapes the steps below. A stop during the scan
        /// still returns true and is reported to ScanProgress as "Aborted". A Stop flag that is
        /// already set makes the call do nothing at all, not even raise an event.
        /// </summary>
        public bool Scan()
        {
            bool bStatus = true;
            try
            {
                if (m_bStopIt == false)
                {
                    InitDataTable();
                    cGlobal.f_checkRedemption();
                    // The two include modes append a fixed set of image and web-page extensions to
                    // the inclusion list. The two exclude modes hand the exclusion list to
                    // cGlobal.AddToExclusionList. ScanPerFile reads both lists for each
                    // attachment.
                    switch (m_oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                    {
                        case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                        case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("bmp");
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("gif");
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("htm");
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("html");
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("ico");
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("jpg");
                            m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("png");
                            break;
                        case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                        case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                            cGlobal.AddToExclusionList(m_oWhat2Search.ScanOptions.OutlookSearchOptions.ExclusionList);
                            break;
                    }
                    m_oProgress = new cProgressEventArg();
                    // This must run before the folder scan: besides counting, it rebuilds
                    // m_FolderCollection, which ScanOutlookExpressFilesFolder then walks.
                    long lMaxLimit = GetTotalNumberofMails();
                    m_oProgress.MaxLimit = lMaxLimit;
                    m_oProgress.Progress = 0;

                    bool bStatus1 = ScanOutlookExpressFilesFolder();

                    // A false result means the folder scan saw the stop flag or logged an
                    // exception; both cases are reported as "Aborted".
                    if (bStatus1 == true)
                    {
                        if (ScanProgress != null)
                        {
                            m_oProgress.CustomStatus = "Completed";
                            m_oProgress.FileName = string.Empty;
                            m_oProgress.Path = string.Empty;
                            ScanProgress(this, m_oProgress);
                        }
                    }
                    else
                    {
                        if (ScanProgress != null)
                        {
                            m_oProgress.CustomStatus = "Aborted";
                            m_oProgress.FileName = string.Empty;
                            m_oProgress.Path = string.Empty;
                            ScanProgress(this, m_oProgress);
                        }

                    }
                }
            }
            catch (Exception exceptionObject)
            {
                bStatus = false;
                m_oLogger.WriteLog("Scan", exceptionObject.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Sums cDBX.MessageCount over the .dbx files the folder scan will open, skipping the same
        /// four names. The total is the maximum against which ScanPerFile counts one step per
        /// parsed message. On an exception the partial sum is returned.
        /// </summary>
        long GetTotalNumberofMails()
        {
            long lTotalNumberofMails = 0;
            try
            {
                EnumerateFoldersInRegistry();   // To get all the possible location of Outlook Express email

                if (m_FolderCollection.Count > 0)
                {
                    foreach (string pathnfolder in m_FolderCollection)
                    {
                        if (!string.IsNullOrEmpty(pathnfolder))
                        {
                            // Splitting with a limit of 2 keeps any later "|" characters inside
                            // the label.
                            string[] pth_fldr = pathnfolder.Split(new string[] { "|" }, 2, StringSplitOptions.None);
                            if (pth_fldr.Length > 0)
                            {
                                string path = pth_fldr[0];
                                string folder = pth_fldr[1];
                                if (Directory.Exists(path))
                                {
                                    string[] files = Directory.GetFiles(path, "*.dbx");
                                    foreach (string file in files)
                                    {
                                        string filename = Path.GetFileName(file);
                                        // Both sides are lowercased, so "INBOX.DBX" is skipped
                                        // just like "Inbox.dbx". Only these four file names are
                                        // left out, and every other .dbx file in the folder is
                                        // counted.
                                        if (filename.ToLower() != "inbox.dbx".ToLower() &&
                                            filename.ToLower() != "outbox.dbx".ToLower() &&
                                            filename.ToLower() != "Sent Items.dbx".ToLower() &&
                                            filename.ToLower() != "deleted items.dbx".ToLower()
                                            )
                                        {
                                            cDBX l_oDBX = new cDBX();
                                            l_oDBX.DBXFilePathName = file;
                                            lTotalNumberofMails += l_oDBX.MessageCount;
                                            l_oDBX.Dispose();
                                            l_oDBX = null;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("GetTotalNumberofMails", exceptionObject.Message);
            }
            return lTotalNumberofMails;
        }

        /// <summary>
        /// Builds one cFilterText for the whole scan, hooks its progress event to
        /// mailparse_ScanProgress, then passes each .dbx file not excluded by name to ScanPerFile.
        /// Returns false when the stop flag is seen between folders or files, or when an exception
        /// occurs. An empty folder list returns true, and ScanPerFile's own result is not used.
        /// </summary>
        bool ScanOutlookExpressFilesFolder()
        {
            bool bStatus = false;
            try
            {
                if (m_FolderCollection.Count > 0)
                {
                    if (oDBXParser == null)
                    {
                        oDBXParser = new cDBXParser();
                    }


                    m_oFilterText = new cFilterText();
                    m_oFilterText.CallingModule = eCallingModule.Outlook;
                    m_oFilterText.ScanProgress += new cFilterText.delScanProgress(mailparse_ScanProgress);
                    m_oFilterText.What2search = m_oWhat2Search;

                    foreach (string pathnfolder in m_FolderCollection)
                    {
                        if (!string.IsNullOrEmpty(pathnfolder))
                        {
                            string[] pth_fldr = pathnfolder.Split(new string[] { "|" }, 2, StringSplitOptions.None);
                            if (pth_fldr.Length > 0)
                            {
                                string path = pth_fldr[0];
                                string folder = pth_fldr[1];
                                if (Directory.Exists(path))
                                {
                                    // The status shows the account label, which is the second
                                    // piece of the entry, not the folder path.
                                    m_oProgress.CustomStatus = @"Scanning files in folder: " + folder;
                                    if (ScanProgress != null)
                                    {
                                        ScanProgress(this, m_oProgress);
                                    }

                                    if (m_bStopIt == true)
                                        return bStatus;

                                    string[] files = Directory.GetFiles(path, "*.dbx");
                                    foreach (string file in files)
                                    {
                                        string filename = Path.GetFileName(file);
                                        if (filename.ToLower() != "inbox.dbx".ToLower() &&
                                            filename.ToLower() != "outbox.dbx".ToLower() &&
                                            filename.ToLower() != "Sent Items.dbx".ToLower() &&
                                            filename.ToLower() != "deleted items.dbx".ToLower()
                                            )
                                        {
                                            ScanPerFile(file, folder);
                                        }

                                        if (m_bStopIt == true)
                                            return bStatus;
                                    }
                                }
                            }
                        }

                    }
                    // The filter is dropped here only after a full pass. After an early return it
                    // stays in the field, where Dispose can still release it.
                    m_oFilterText = null;
                }
                bStatus = true;
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("ScanOutlookExpressFilesFolder", exceptionObject.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Subscribed only to m_oFilterText's progress event, which is why the sender can be cast
        /// to cFilterText. It re-raises ScanProgress with the unchanged shared progress object and
        /// forwards a pending stop request to the filter.
        /// </summary>
        void mailparse_ScanProgress(object b)
        {
            try
            {
                if (ScanProgress != null)
                {
                    ScanProgress(this, m_oProgress);
                }

                if (m_bStopIt == true)
                {
                    cFilterText l_oFilterText = (cFilterText)b;
                    l_oFilterText.Stop = true;
                }
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("mailparse_ScanProgress", exceptionObject.Message);
            }
        }

        /// <summary>
        /// This method scans file for email contents
        /// </summary>
        /// <param name="filepathname">file name of file having email contents</param>
        /// <param name="folder">folder name i.e. Inbox / OutBox/ Draft etc</param>
        /// <returns>Boolean</returns>
        bool ScanPerFile(string filepathname, string folder)
        {
            bool bStatus = false;
            cEml structEml;
            DateTime dtDate;
            try
            {
                // The file name without extension goes into Path, and Progress gains one per
                // parsed message. Handlers can thus show both the current .dbx file and the count
                // against the maximum from GetTotalNumberofMails.
                m_oProgress.Path = Path.GetFileNameWithoutExtension(filepathname);
                if (ScanProgress != null)
                {
                    ScanProgress(this, m_oProgress);
                }

                if (m_bStopIt == true)
                    return bStatus;

                // A new parser is used for each file. Its directory and file name are set
                // separately before Parse fills EmlList.
                oDBXParser = new cDBXParser();
                oDBXParser.DBXFilePath = Path.GetDirectoryName(filepathname);
                oDBXParser.DBXFileName = Path.GetFileName(filepathname);
                oDBXParser.Parse();
                if (oDBXParser.EmlList != null)
                {
                    foreach (cEml item in oDBXParser.EmlList)
                    {
                        if (m_bStopIt == true)
                            return bStatus;
                        m_oProgress.Progress++;
                        if (ScanProgress != null)
                        {
                            ScanProgress(this, m_oProgress);
                        }

                        if (m_bStopIt == true)
                            return bStatus;

                        structEml = item;
                        // dtDate starts at DateTime.MinValue and stays there when the sent date is
                        // missing or cannot be parsed. In that case no date filter applies, the
                        // message is scanned anyway, and the MinValue text is stored in the Date
                        // column.
                        dtDate = DateTime.MinValue;
                        if (structEml.SentDate != null)
                        {
                            // Only the first match is kept: one or two digits, a space, three
                            // letters, a space and four digits. This drops the weekday, time and
                            // zone around it. Without a match, the whole header text goes to
                            // TryParseExact and must then fit the format exactly.
                            string strPatern = @"\d{1,2}\s[a-zA-Z]{3}\s\d{4}";
                            string strDateContent = structEml.SentDate;
                            MatchCollection oMatch = Regex.Matches(structEml.SentDate, strPatern, RegexOptions.IgnoreCase);
                            if (oMatch.Count > 0)
                            {
                                strDateContent = oMatch[0].Value;
                            }
                            // The format "d MMM yyyy" accepts a one- or two-digit day, and the
                            // invariant culture supplies the English month names of the header.
                            bool dtPrase = DateTime.TryParseExact(strDateContent, "d MMM yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtDate);
                            if (dtPrase == true)
                            {
                                // Both comparisons are strict, so a message whose date equals
                                // CheckDate passes either filter, and the parsed date carries no
                                // time of day. A rejected message skips both the body and
                                // attachment scans through continue.
                                switch (m_oWhat2Search.ScanOptions.OutlookSearchOptions.OnlyCheckNewerMails)
                                {
                                    case EmailSearchInSpecificTime.AllEmails:
                                        break;
                                    case EmailSearchInSpecificTime.EmailSearchInAfterSpecificDate:
                                        if (dtDate < m_oWhat2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                            continue;
                                        break;
                                    case EmailSearchInSpecificTime.EmailSearchInBeforeSpecificDate:
                                        if (dtDate > m_oWhat2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                            continue;
                                        break;
                                    case EmailSearchInSpecificTime.EmailsOfCurrentYear:
                                        if (dtDate.Year != DateTime.Now.Year)
                                            continue;
                                        break;
                                }
                            }
                        }
                        // search email contents

                        string strContent = string.Empty;
                        // ProcessText has to run before SaveScanResult, which copies whatever rows
                        // the filter's Result holds afterwards into the result table.
                        strContent = GetEmailContent(structEml);
                        m_oFilterText.ProcessText(strContent, null);
                        string strRecipientTo = string.Empty;
                        // Recipients are joined with "; ", so addresses a and b give "a; b". A
                        // null or empty list leaves an empty string.
                        if (structEml.To != null)
                        {
                            foreach (string address in structEml.To)
                            {
                                if (!string.IsNullOrEmpty(strRecipientTo))
                                {
                                    strRecipientTo = strRecipientTo + "; " + address;
                                }
                                else
                                {
                                    strRecipientTo = address;
                                }
                            }
                        }
                        // Stored with isAttached false and no attachment name. The folder label,
                        // file name without extension, full path and EmlIndex record where the
                        // body match came from.
                        SaveScanResult(folder, structEml.MessageID, structEml.From, strRecipientTo, structEml.Subject, dtDate.ToString(), Path.GetFileNameWithoutExtension(filepathname), filepathname, structEml.EmlIndex, false, string.Empty);

                        if (m_bStopIt == true)
                            return bStatus;

                        // scan attachments
                        if (m_oWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments == true)
                        {
                            if (structEml.Attachments != null)
                            {
                                foreach (cAttachment attach in structEml.Attachments)
                                {
                                    // The extension is taken without its dot and lowercased, so
                                    // "Report.PDF" gives "pdf". A name without an extension gives
                                    // an empty string, which is checked against the lists like any
                                    // other.
                                    string strRawFilePath = attach.FileName;
                                    string strAttachFileExtn = Path.GetExtension(strRawFilePath);
                                    if (!string.IsNullOrEmpty(strAttachFileExtn))
                                    {
                                        strAttachFileExtn = strAttachFileExtn.Substring(1);
                                        strAttachFileExtn = strAttachFileExtn.ToLower();
                                    }
                                    bool bIsExtnInSupportingList = false;
                                    // The exclusion list is checked first, for every mode. After
                                    // it, the two include modes also require a listed extension,
                                    // while the two exclude modes let everything else through.
                                    if (m_oWhat2Search.ScanOptions.OutlookSearchOptions.ExclusionList.Contains(strAttachFileExtn))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        switch (m_oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                                        {
                                            case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                                            case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                                                bIsExtnInSupportingList = true;
                                                if (!m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Contains(strAttachFileExtn))
                                                    continue;
                                                break;
                                            case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                                                break;
                                            case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                                                break;
                                        }

                                        // Only the final name part is joined to the application
                                        // data folder, so any directory parts in the attachment
                                        // name are dropped. Empty, "." and ".." names are skipped.
                                        string strAttachFileName = Path.GetFileName(strRawFilePath);
                                        if (string.IsNullOrEmpty(strAttachFileName) || strAttachFileName == "." || strAttachFileName == "..")
                                        {
                                            continue;
                                        }
                                        string strNewFilePath = Path.Combine(cGlobal.GetAppdataApplicationPath(), strAttachFileName);
                                        // Base64 content is decoded to bytes, and the size limit
                                        // applies to the decoded length. Other content is written
                                        // as text, with its character count used as the size.
                                        if ((attach.ContentTransferEncoding == "base64"))
                                        {
                                            byte[] oRawData = System.Convert.FromBase64String(attach.Content.ToString());
                                            if (CheckAttachmentSize(oRawData.Length) == true)
                                            {
                                                // FileMode.CreateNew does not overwrite, so an
                                                // existing file with the same name makes the
                                                // constructor throw. The catch below then logs the
                                                // exception, and the rest of this .dbx file is not
                                                // scanned.
                                                FileStream oNewHandle = new FileStream(strNewFilePath, FileMode.CreateNew);
                                                oNewHandle.Write(oRawData, 0, oRawData.Length);
                                                oNewHandle.Close();
                                                oNewHandle.Dispose();
                                                oNewHandle = null;
                                            }
                                        }
                                        else
                                        {
                                            if (attach.Content != null)
                                            {
                                                if (CheckAttachmentSize(attach.Content.ToString().Length) == true)
                                                {
                                                    StreamWriter oNewHandle = new StreamWriter(strNewFilePath);
                                                    oNewHandle.Write(attach.Content.ToString());
                                                    oNewHandle.Close();
                                                    oNewHandle.Dispose();
                                                    oNewHandle = null;
                                                }
                                            }
                                        }

                                        // An attachment skipped by the size limit, or one with
                                        // null content, is normally not written, so no text is
                                        // extracted from it. Text is filtered and saved only if
                                        // the extractor returns something, and the temporary copy
                                        // is deleted afterwards.
                                        if (File.Exists(strNewFilePath))
                                        {
                                            cGetText oGetAttachText = new cGetText();
                                            oGetAttachText.FilePathName = strNewFilePath;
                                            // Hooked so that a stop request also reaches the text
                                            // reader while it works on the attachment.
                                            oGetAttachText.ReadProgress += new cGetText.delReadProgress(oGetAttachText_ReadProgress);
                                            string strAttachContent = oGetAttachText.GetText();

                                            if (strAttachContent.Length > 0)
                                            {
                                                m_oFilterText.ProcessText(strAttachContent, null);
                                                // Stored with isAttached true and the attachment's
                                                // raw name, so one message can yield body rows plus
                                                // rows for each attachment.
                                                SaveScanResult(folder, structEml.MessageID, structEml.From, strRecipientTo, structEml.Subject, dtDate.ToString(), Path.GetFileNameWithoutExtension(filepathname), filepathname, structEml.EmlIndex, true, strRawFilePath);
                                            }

                                            File.Delete(strNewFilePath);
                                            oGetAttachText.Dispose();
                                            oGetAttachText = null;
                                        }

                                        if (m_bStopIt == true)
                                            return bStatus;
                                    }
                                }
                            }

                        }
                    }
                }
                bStatus = true;
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("ScanPerFile", exceptionObject.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Uses the plain-text body when present, otherwise the HTML body with its markup stripped,
        /// and prefixes the subject and a newline. If the message has no transfer encoding, the
        /// first part's encoding is used. An encoding containing "base64" causes the body to be
        /// decoded with Encoding.Default. An exception, such as a body that is not valid base64, is
        /// logged, and an empty string is returned with no subject.
        /// </summary>
        string GetEmailContent(cEml item)
        {
            string strEmailContent = string.Empty;
            try
            {
                string strContent = string.Empty;
                if (item.TextBody != null)
                {
                    strContent = item.TextBody;
                }
                else if (item.HTMLBody != null)
                {
                    strContent = cGlobal.StripHTML(item.HTMLBody);
                }
                string strEncoded = item.ContentTransferEncoding;
                if (string.IsNullOrEmpty(strEncoded))
                {
                    if (item.Parts != null)
                    {
                        strEncoded = item.Parts[0].ContentTransferEncoding;
                    }
                }
                if (!string.IsNullOrEmpty(strEncoded))
                {
                    if (strEncoded.Contains("base64"))
                    {
                        byte[] decodedBytes = System.Convert.FromBase64String(strContent);
                        string decodedString = Encoding.Default.GetString(decodedBytes);
                        strContent = decodedString;
                    }
                }
                strEmailContent = item.Subject + Environment.NewLine + strContent;
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("GetEmailContent", exceptionObject.Message);
            }

            return strEmailContent;
        }

        /// <summary>
        /// Returns false only when the limit is switched on and the size in MB, converted by
        /// cGlobal.GetSizeInMBFromBytes, is strictly greater than AttachmentFileSize. With a limit
        /// of 5, a 6 MB attachment is skipped and one of exactly 5 MB is kept. An exception leaves
        /// the result true.
        /// </summary>
        bool CheckAttachmentSize(int nDocLengt)
        {
            bool bStatus = true;
            try
            {
                double dDocSizeinMB = cGlobal.GetSizeInMBFromBytes(nDocLengt);
                if (m_oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize == true)
                {
                    if (dDocSizeinMB > m_oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize)
                    {
                        bStatus = false;
                    }
                }
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("CheckAttachmentSize", exceptionObject.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Works like mailparse_ScanProgress, but for cGetText. It re-raises ScanProgress with the
        /// shared object, ignores the reader's own progress argument, and passes a stop request to
        /// the reader that sent the event.
        /// </summary>
        void oGetAttachText_ReadProgress(object b, cProgressEventArg c)
        {
            try
            {
                if (ScanProgress != null)
                {
                    ScanProgress(this, m_oProgress);
                }

                if (m_bStopIt == true)
                {
                    cGetText l_oGetText = (cGetText)b;
                    l_oGetText.Stop = true;
                }
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("oGetAttachText_ReadProgress", exceptionObject.Message);
            }
        }

        /// <summary>
        ///  This method fills up the scan result to a data table to be displayed on the display screen. 
        /// </summary>
        /// <returns>bool</returns>
        bool SaveScanResult(
            string directory,
            string emailID,
            string from,
            string to,
            string subject,
            string sentDate,
            string dbxFileName,
            string dbxFileNameandpath,
            int lineNo,
            bool isAttached,
            string attachmentName)
        {
            bool bStatus = false;
            try
            {
                // Each row in the filter's Result becomes one table row: its first three columns
                // fill the first three table columns, and the message details follow in
                // InitDataTable's order. The loop stops part-way when Stop is set. A null Result
                // adds nothing and still returns true.
                if (m_oFilterText.Result != null)
                {
                    foreach (System.Data.DataRow item in m_oFilterText.Result.Rows)
                    {
                        if (m_bStopIt == true)
                            break;
                        object[] myrows = new object[]{
                        item[0],
                        item[1],
                        item[2],
                        directory,
                        emailID,
                        from,
                        to,
                        subject,
                        sentDate,
                        dbxFileName,
                        dbxFileNameandpath,
                        lineNo,
                        isAttached,
                        attachmentName
                    };
                        m_dt.Rows.Add(myrows);
                        if (ItemFoundProgress != null)
                        {
                            if (m_dt != null)
                            {
                                // Receives the running row count after the add, so the third
                                // stored row is reported with 3.
                                ItemFoundProgress(m_dt.Rows.Count, myrows);
                            }
                        }
                        myrows = null;
                    }

                }
                bStatus = true;
            }
            catch (Exception exceptionObject)
            {
                m_oLogger.WriteLog("SaveScanResult", exceptionObject.Message);
            }

            return bStatus;
        }
        #endregion
        /// <summary>
        /// Releases the filter, parser and result table and drops the other references. After this,
        /// ScanResult returns null until InitDataTable creates a new table.
        /// </summary>
        public void Dispose()
        {
            if (m_oFilterText != null)
            {
                m_oFilterText.Dispose();
                m_oFilterText = null;
            }
            if (m_oLogger != null)
            {
                m_oLogger = null;
            }
            if (m_FolderCollection != null)
            {
                m_FolderCollection.Clear();
                m_FolderCollection = null;
            }
            if (m_dt != null)
            {
                m_dt.Clear();
                m_dt.Dispose();
                m_dt = null;
            }
            if (m_oProgress != null)
            {
                m_oProgress = null;
            }
            if (m_oDBXParser != null)
            {
                m_oDBXParser.Dispose();
                m_oDBXParser = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
