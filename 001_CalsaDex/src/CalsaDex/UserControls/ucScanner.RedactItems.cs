/*
 * Redacts the identities checked in the dgvRecord grid from the mail items they were found in,
 * then rebinds the grid to an edited copy of its table. When the OS major version is 6 or higher,
 * each checked row names a mail file, and its identities become one escaped regex alternation for
 * a reused cWindowsMail; those identities are also queued per file for RedactMailsOfDB after the
 * loop. On lower versions, a new cDBX redacts an item found by path and offset, using a list of
 * lowercased identities. In both paths, m_OutlookHelper's matched-items table gathers the other
 * grid rows of the same item, so one redaction call covers them all and those rows are skipped
 * later. Successful items update the table copy and the shared counters m_TotalItemCount and
 * m_RedactedItemCount. The grid is then rebound, a result message is shown unless rtype is 21, and
 * DisposeRedact and CloseOutlook run.
 */
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalsaDex.lang;
using Xceed.FileSystem;
using Xceed.Zip;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// An rtype of 21 skips the attachment-extractor check, the Outlook process check, the
        /// confirmation prompt and every closing message box; any other value shows them. Nothing
        /// is returned, so outcomes show only through the rebound grid, the counters and the log.
        /// </summary>
        private void RedactItems2(int rtype)
        {
            // Set to true by any checked row, whether or not its redaction later succeeds. It
            // chooses between the end-of-run messages and the select-a-record message.
            bool bAnyOneRedacted = false;
            // Holds the lowercased identities already taken for the current mail item. It is
            // cleared after each item, so duplicates are suppressed only within one item, ignoring
            // case.
            List<string> l_Identities = new List<string>();
            // Holds the grid row indexes already covered by an earlier row's redaction call; the
            // outer loop skips these rows when it reaches them.
            List<int> l_RedactedDataGridView = new List<int>();

            // The confirmation text is built before the OS branch so both paths ask the same
            // question. It is used only when rtype is not 21.
            string strConfirm = cResourceManager.LoadString("str_MsgBoxArchiveDesc1") + Environment.NewLine;
            strConfirm = strConfirm + cResourceManager.LoadString("str_MsgBoxArchiveDesc2");
            strConfirm = strConfirm + "<b>Txt_MsgBoxArchiveDesc3</b>";

            try
            {
                // Runs before every check below, so it also happens when a later prompt makes the
                // method return early.
                this.RedactFoldersLog();
                bAnyOneRedacted = false;

                // A major version of 6 or higher takes the cWindowsMail path; lower versions take
                // the cDBX path in the else branch.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    if (rtype != 21)
                    {
                        // A result of 0 stops the run before any progress state or label is
                        // touched.
                        if (m_OutlookHelper.CheckAttachementExtractor() == 0)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("str_RequiredAttachementExtractor"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            return;
                        }

                        // Only this branch refuses to run while a process named OUTLOOK is open;
                        // the cDBX branch has no such check.
                        bool _procr = IsProcessRunning("OUTLOOK");
                        if (_procr)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("str_OutlookAppWarning"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            return;
                        }

                        // Answering No returns before the progress UI is reset, so the labels keep
                        // their earlier text.
                        if (cMessageBox.Show(strConfirm, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.No)
                            return;
                    }

                    // The cWindowsMail instance lives in a field and is reused across calls; only
                    // the first call creates it.
                    if (m_RedactWindowsMail == null)
                        m_RedactWindowsMail = new cWindowsMail();

                    m_RedactWindowsMail.RedactProgress += new cWindowsMail.delRedactProgress(IxDB_MainReadingProgress);
                    // The mail redactor and its nested oWindowsMailDeleteFromDB get the same
                    // character from cGlobal, so the per-file pass and the later RedactMailsOfDB
                    // pass use one replacement character.
                    m_RedactWindowsMail.RedactChar = cGlobal.RedactChar;
                    m_RedactWindowsMail.oWindowsMailDeleteFromDB.RedactChar = cGlobal.RedactChar;
                    m_RedactWindowsMail.oWindowsMailDeleteFromDB.RedactProgress += new cWindowsMailDeleteFromDB.delRedactProgress(IxDBAttachment_MainReadingProgress);

                    // Set when a checked row has true in column 12. Such rows are not redacted
                    // here, and the flag selects the mismatch message at the end.
                    bool bIsExtractAttachmentFailed = false;

                    // Reset before the loop. The loop condition reads it before each row, so once
                    // it is set, no further row is started.
                    m_IsUserClosed = false;

                    wrkRedactionProgress.Value = 0; wrkRedactionProgress.Maximum = 100;
                    lblProgressBottom.Visible = false;

                    lblPrgTop.Text = cResourceManager.LoadString("Txt_Redactionisinprogress") + "...";
                    lblItemInfo.Text = string.Empty;
                    lblItemScanInfo.Text = cResourceManager.LoadString("str_PreparingDataRedaction");
                    l_Identities = new List<string>();
                    l_RedactedDataGridView = new List<int>();

                    // Lets the reset labels paint before the loop, which has no DoEvents call of
                    // its own in this branch.
                    Application.DoEvents();

                    DataTable dt = new DataTable();

                    // This is a copy of every row of the bound table, the ones the view's filter
                    // hides too, with the view's filter and sort. Row lookups and the later rebind
                    // use this copy, not the original table.
                    if (this.dgvRecord.DataSource != null)
                        dt = CopyWithView((DataTable)this.dgvRecord.DataSource);

                    // Counts rows that pass the column 12 test, including rows later skipped
                    // because an earlier item already covered them. The shown number can therefore
                    // exceed the number of redaction calls.
                    int l_ItemCount = 0;

                    for (int row = 0; row < dgvRecord.Rows.Count && !m_IsUserClosed; ++row)
                    {
                        // Column 0 holds the row's check state; a null cell counts as unchecked.
                        if (dgvRecord.Rows[row].Cells[0].Value != null && ((bool)dgvRecord.Rows[row].Cells[0].Value))
                        {
                            bAnyOneRedacted = true;
                            // Only a non-null false in column 12 is processed. True sets the
                            // mismatch flag below, and null leaves the row neither redacted nor
                            // flagged.
                            if (dgvRecord.Rows[row].Cells[12].Value != null && !Convert.ToBoolean(dgvRecord.Rows[row].Cells[12].Value))
                            {
                                l_ItemCount++;

                                lblItemScanInfo.Text = cResourceManager.LoadString("str_Redaction") + "... " + cResourceManager.LoadString("str_ExportItem") + " (" + l_ItemCount + ")";
                                lblItemInfo.Text = Convert.ToString(dgvRecord.Rows[row].Cells[9].Value) + " Processing...";

                                // Rows added to l_RedactedDataGridView during an earlier row's
                                // matched-items pass were already included in that row's
                                // RedactMail call.
                                if (l_RedactedDataGridView.Contains(row))
                                    continue;

                                string strQuery = string.Empty;
                                int identysCount = 0;
                                // Maps each identity of this item to its context text from column
                                // 2 and is handed to checkIfFileIsRedacted after a successful
                                // redaction. The lowercase check in the inner loop ensures Add
                                // never meets the same key twice.
                                Dictionary<string, string> sDictIdentityandContext = new Dictionary<string, string>();

                                // The full mail path is the folder in column 11 plus the mail id
                                // in column 6, with a backslash added only if the folder lacks
                                // one. For example, folder C:\Mail and id m1.eml give
                                // C:\Mail\m1.eml.
                                string gmailfilepath = Convert.ToString(dgvRecord.Rows[row].Cells[11].Value);
                                if (!gmailfilepath.EndsWith("\\"))
                                    gmailfilepath += "\\";

                                gmailfilepath += Convert.ToString(dgvRecord.Rows[row].Cells[6].Value);

                                // The lowercased form goes to l_Identities for the
                                // case-insensitive duplicate test. The raw form, read again below,
                                // is what the redactor, the pattern and the table filters get.
                                string l_identitiy = Convert.ToString(dgvRecord.Rows[row].Cells[3].Value);

                                if (!string.IsNullOrEmpty(l_identitiy))
                                    l_identitiy = l_identitiy.ToLower();

                                // Seeding the list with the current row's identity makes a matched
                                // row repeating it, in any case, add nothing below.
                                l_Identities.Add(l_identitiy);

                                DataRow[] l_WMEmails = null;
                                string l_filepath = Convert.ToString(dgvRecord.Rows[row].Cells[11].Value);
                                string l_mailid = Convert.ToString(dgvRecord.Rows[row].Cells[6].Value);
                                string l_context = Convert.ToString(dgvRecord.Rows[row].Cells[2].Value);
                                string l_identity = Convert.ToString(dgvRecord.Rows[row].Cells[3].Value);
                                string strContainsIdentity = string.Empty;
                                sDictIdentityandContext.Add(l_identity, l_context);

                                // Queues this identity for the mail file before RedactMail runs.
                                // The queue is processed once after the loop, including for items
                                // whose RedactMail call returns false.
                                m_RedactWindowsMail.oWindowsMailDeleteFromDB.AddToRedactList(gmailfilepath, l_identity);

                                #region IdentityRedaction
                                // Regex.Escape makes the identity match literally, so a dot or
                                // plus in it is not read as pattern syntax. Further identities are
                                // appended below as alternatives.
                                strContainsIdentity = Regex.Escape(l_identity);

                                // Quotes are doubled inside each literal, which is the DataTable
                                // expression syntax for a quote. The "[Mailbox Path]" column is
                                // matched against the mail id, and "[File Path]" against the
                                // folder. These two column names are different.
                                l_WMEmails = dt.Select("[Mailbox Path] = '" +
                                                        l_mailid.Replace("'", "''") +
                                                        "' AND " +
                                                        "[File Path] = '" +
                                                        l_filepath.Replace("'", "''") +
                                                        "'" +
                                                        " AND " +
                                                        "Identity = '" +
                                                        l_identity.Replace("'", "''") +
                                                        "'"
                                                    );

                                // The rows of the table copy for this mail and identity are added
                                // to identysCount, which later becomes MaxIdentitiesCount.
                                if (l_WMEmails != null)
                                    identysCount += l_WMEmails.Length;
                                #endregion

                                // Starts the IN list for the later filter: the first identity in
                                // quotes, with any quote inside it doubled.
                                strQuery = "'" + System.Convert.ToString(dgvRecord.Rows[row].Cells[3].Value).Replace("'", "''") + "'";

                                // Each key of the matched-items table is converted to a grid row
                                // index. Rows of other mail items are dropped by the path test
                                // below, so only rows with the same folder and mail id join this
                                // call.
                                foreach (DictionaryEntry drMatchItem in m_OutlookHelper.GetMatchedItemsTable())
                                {
                                    int i = Convert.ToInt32(drMatchItem.Key);

                                    // Matched rows whose column 12 is true are left out, the same
                                    // rows the outer loop refuses.
                                    if (dgvRecord.Rows[i].Cells[12].Value != null)
                                    {
                                        if (Convert.ToBoolean(dgvRecord.Rows[i].Cells[12].Value) == true)
                                        {
                                            continue;
                                        }
                                    }

                                    // These reads call ToString on the cell values directly, so
                                    // columns 11, 6 and 2 must be non-null for every matched row.
                                    string l_iFileName = dgvRecord.Rows[i].Cells[11].Value.ToString();
                                    string l_iMailboxPath = dgvRecord.Rows[i].Cells[6].Value.ToString();
                                    string l_iContext = dgvRecord.Rows[i].Cells[2].Value.ToString();

                                    // Folder and mail id must both equal the current row's values,
                                    // compared as plain case-sensitive strings.
                                    if (l_filepath != l_iFileName || l_mailid != l_iMailboxPath)
                                        continue;

                                    // The row is marked before the identity test, so a matched row
                                    // whose identity is already included is still skipped when the
                                    // outer loop reaches it.
                                    if (!l_RedactedDataGridView.Contains(i))
                                        l_RedactedDataGridView.Add(i);

                                    string sIdentity = Convert.ToString(dgvRecord.Rows[i].Cells[3].Value);

                                    string l_Identity = sIdentity;

                                    if (!string.IsNullOrEmpty(l_Identity))
                                        l_Identity = l_Identity.ToLower();

                                    // Skips identities already taken for this item, ignoring case.
                                    if (l_Identities.Contains(l_Identity))
                                        continue;
                                        
                                    l_Identities.Add(l_Identity);

                                    // Each new identity is appended after " | ". For example,
                                    // identities abc and x.y give the pattern abc | x\.y.
                                    strContainsIdentity += " | " + Regex.Escape(sIdentity);
                                    m_RedactWindowsMail.oWindowsMailDeleteFromDB.AddToRedactList(gmailfilepath, sIdentity);

                                    strQuery += ", '" + sIdentity.Replace("'", "''") + "'";

                                    // Reaching this Add means the lowercased identity was new, so
                                    // the raw key is new as well.
                                    sDictIdentityandContext.Add(sIdentity, l_iContext);

                                    #region IdentityRedaction
                                    DataRow[] l_WMEmailsNew = dt.Select("[Mailbox Path] = '" +
                                                                    l_mailid.Replace("'", "''") + "' AND " +
                                                                    "[File Path] = '" +
                                                                    l_filepath.Replace("'", "''") +
                                                                    "'" +
                                                                    " AND " +
                                                                    "Identity = '" +
                                                                    sIdentity.Replace("'", "''") +
                                                                    "'"
                                                                );

                                    if (l_WMEmailsNew != null)
                                        identysCount += l_WMEmailsNew.Length;
                                    #endregion

                                }

                                l_WMEmails = null;

                                // The total table rows counted for all identities of this item,
                                // set on the redactor before RedactMail.
                                m_RedactWindowsMail.MaxIdentitiesCount = identysCount;

                                // RedactMail gets the file path and the combined pattern. Only a
                                // true result updates the table copy and the counters.
                                if (m_RedactWindowsMail.RedactMail(gmailfilepath, strContainsIdentity))
                                {
                                    // For example, identities abc and it's give the list 'abc',
                                    // 'it''s', wrapped here as ([Mailbox Path] = '...' AND [File
                                    // Path] = '...' AND Identity IN ('abc', 'it''s')).
                                    strQuery = "([Mailbox Path] = '" + l_mailid.Replace("'", "''") + "' AND " +
                                                "[File Path] = '" + l_filepath.Replace("'", "''") + "' AND " +
                                                "Identity IN (" + strQuery + "))";

                                    // m_TotalItemCount drops by one per successful mail, not per
                                    // identity. m_RedactedItemCount is passed by ref so the call
                                    // can change it.
                                    m_TotalItemCount--;
                                    AddRedactedEmailsWithOutContext(dt, strQuery, ref m_RedactedItemCount);
                                    checkIfFileIsRedacted(sDictIdentityandContext);
                                }

                                // Per-item state is reset so the next checked row starts a new
                                // identity set, pattern and IN list; otherwise the next item would
                                // skip identities seen here.
                                l_Identities.Clear();
                                sDictIdentityandContext.Clear();
                                sDictIdentityandContext = null;
                                strQuery = string.Empty;
                                strContainsIdentity = string.Empty;
                            }
                            else if (dgvRecord.Rows[row].Cells[12].Value != null)
                            {
                                // Only rows with true in column 12 reach this line. They count
                                // toward the mismatch message but are not redacted.
                                bIsExtractAttachmentFailed = true;
                            }
                        }
                    }

                    // Processes every identity queued per file after the row loop. It also runs
                    // when the loop was stopped early, for whatever had been queued.
                    m_RedactWindowsMail.oWindowsMailDeleteFromDB.RedactMailsOfDB();

                    l_RedactedDataGridView.Clear();
                    // Rebinding to the edited copy makes its changes visible. Grid row indexes
                    // from before this point no longer apply, which is why the covered-rows list
                    // is cleared just above.
                    this.dgvRecord.DataSource = dt;

                    // Runs after the rebind, so it sees the rows of dt.
                    RedactDatagridRows();

                    lblProgressBottom.Visible = false;
                    lblPrgTop.Text = string.Empty;
                    lblItemScanInfo.Text = lblItemInfo.Text = string.Empty;

                    // The final message: no checked row gives the select-record prompt. If the
                    // loop was not stopped, it shows the mismatch or errors text depending on
                    // bIsExtractAttachmentFailed; if it was stopped, it shows the completed text.
                    if (bAnyOneRedacted)
                    {
                        if (rtype != 21)
                        {
                            if (m_IsUserClosed == false)
                            {
                                if (bIsExtractAttachmentFailed == true)
                                {
                                    cMessageBox.Show(cResourceManager.LoadString("str_RedactionProcessEndswithsomeMismatch"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                                else
                                {
                                    cMessageBox.Show(cResourceManager.LoadString("str_RedactionProcessEndswithsomeErrors"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                            }
                            else
                            {
                                cMessageBox.Show(cResourceManager.LoadString("str_RedactionCompleted"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                        }
                        // Called whenever any row was checked, even when rtype is 21, and it gets
                        // the rebound table.
                        Choice_(2, (DataTable)dgvRecord.DataSource);
                    }
                    else
                    {
                        if (rtype != 21)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("str_CSelectRecord"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }

                    // Cleanup runs only at the normal end of this branch. An early return, or an
                    // exception reaching the outer catch, skips DisposeRedact and CloseOutlook.
                    DisposeRedact(m_OutlookHelper);

                    if (m_OutlookHelper != null)
                        m_OutlookHelper.CloseOutlook(false);

                    Application.DoEvents();
                }
                else
                {
                    // The lower-version path repeats the extractor check and the confirmation but
                    // has no Outlook process check.
                    if (rtype != 21)
                    {
                        if (m_OutlookHelper.CheckAttachementExtractor() == 0)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("str_RequiredAttachementExtractor"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            return;
                        }

                        if (cMessageBox.Show(strConfirm, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.No)
                            return;
                    }

                    bAnyOneRedacted = false;
                    wrkRedactionProgress.Value = 0;
                    wrkRedactionProgress.Maximum = 100;
                    m_IsUserClosed = false;
                    lblPrgTop.Text = cResourceManager.LoadString("Txt_Redactionisinprogress") + "...";
                    lblItemInfo.Text = string.Empty;
                    lblItemScanInfo.Text = cResourceManager.LoadString("str_PreparingDataRedaction");
                    l_Identities = new List<string>();
                    l_RedactedDataGridView = new List<int>();

                    // A new cDBX is created on each call, so its progress handler is attached to a
                    // fresh object every time.
                    cDBX _cDBX = new cDBX();
                    _cDBX.UpdateProgress += new cDBX.delUpdateProgress(IxRM_MainReadingProgress);

                    DataTable dt = new DataTable();

                    if (this.dgvRecord.DataSource != null)
                        dt = CopyWithView((DataTable)this.dgvRecord.DataSource);

                    Application.DoEvents();

                    int l_ItemCount = 0;

                    // Unlike the first branch, this loop ends each pass with DoEvents, though rows
                    // that reach a continue skip it.
                    for (int row = 0; row < dgvRecord.Rows.Count && !m_IsUserClosed; ++row)
                    {
                        if (dgvRecord.Rows[row].Cells[0].Value != null && ((bool)dgvRecord.Rows[row].Cells[0].Value))
                        {
                            bAnyOneRedacted = true;

                            // Rows need both a path in column 13 and an offset in column 14.
                            // Checked rows lacking either still set bAnyOneRedacted but are
                            // neither redacted nor flagged.
                            if (dgvRecord.Rows[row].Cells[13].Value != null && dgvRecord.Rows[row].Cells[14].Value != null)
                            {
                                // An exception in one row is logged and the loop moves on, so one
                                // failing item does not stop the rest.
                                try
                                {
                                    lblProgressBottom.Visible = false;

                                    l_ItemCount++;

                                    lblItemScanInfo.Text = cResourceManager.LoadString("str_Redaction") + "... " + cResourceManager.LoadString("str_ExportItem") + " (" + l_ItemCount + ")";

                                    lblItemInfo.Text = Convert.ToString(dgvRecord.Rows[row].Cells[10].Value) + " Processing...";

                                    // This continue leaves the try and skips the DoEvents at the
                                    // end of the loop body for this row.
                                    if (l_RedactedDataGridView.Contains(row))
                                        continue;


                                    string strQuery = string.Empty;
                                    int identysCount = 0;

                                    Dictionary<string, string> sDictIdentityandContext = new Dictionary<string, string>();

                                    string l_mailboxpath = dgvRecord.Rows[row].Cells[13].Value.ToString();
                                    // Column 14 is read as an integer and placed unquoted in the
                                    // filters, as in MailItemOffset  = 2048. A non-numeric value
                                    // throws, and the row catch logs it.
                                    int l_offset = Convert.ToInt32(dgvRecord.Rows[row].Cells[14].Value);
                                    string l_context = dgvRecord.Rows[row].Cells[2].Value.ToString();
                                    string l_identity = dgvRecord.Rows[row].Cells[3].Value.ToString();

                                    sDictIdentityandContext.Add(l_identity, l_context);

                                    // The lowercased copy feeds the duplicate test and is also one
                                    // of the identities later passed to Redact.
                                    string l_identitiy = l_identity;

                                    if (!string.IsNullOrEmpty(l_identitiy))
                                        l_identitiy = l_identitiy.ToLower();

                                    l_Identities.Add(l_identitiy);

                                    DataRow[] l_NotesEmails = null;

                                    #region IdentityRedaction
                                    // Here the [File Path] column is compared with the column 13
                                    // path, together with the offset and identity, to count the
                                    // table rows this item covers.
                                    l_NotesEmails = dt.Select("[File Path] = '" +
                                                                l_mailboxpath.Replace("'", "''") +
                                                                "'" +
                                                                " AND " +
                                                                "MailItemOffset  = " +
                                                                l_offset +
                                                                " AND " +
                                                                "Identity = '" +
                                                                l_identity.Replace("'", "''") +
                                                                "'"
                                                            );
                                    if (l_NotesEmails != null)
                                        identysCount += l_NotesEmails.Length;
                                    #endregion

                                    strQuery = "'" + System.Convert.ToString(dgvRecord.Rows[row].Cells[3].Value).Replace("'", "''") + "'";

                                    // Groups rows the same way as the first branch, but an item is
                                    // identified by path and offset, and column 15 instead of 12
                                    // excludes matched rows.
                                    foreach (DictionaryEntry drMatchItem in m_OutlookHelper.GetMatchedItemsTable())
                                    {
                                        int i = Convert.ToInt32(drMatchItem.Key);

                                        if (dgvRecord.Rows[i].Cells[15].Value != null)
                                        {
                                            if (Convert.ToBoolean(dgvRecord.Rows[i].Cells[15].Value) == true)
                                                continue;
                                        }

                                        string l_imailboxpath = dgvRecord.Rows[i].Cells[13].Value.ToString();
                                        int l_ioffset = Convert.ToInt32(dgvRecord.Rows[i].Cells[14].Value);

                                        // A matched row joins only when both its path and its
                                        // offset equal the current row's values.
                                        if (l_mailboxpath != l_imailboxpath || l_offset != l_ioffset)
                                            continue;

                                        if (!l_RedactedDataGridView.Contains(i))
                                            l_RedactedDataGridView.Add(i);


                                        string sIdentity = Convert.ToString(dgvRecord.Rows[i].Cells[3].Value);

                                        string l_Identity = sIdentity;

                                        if (!string.IsNullOrEmpty(l_Identity))
                                            l_Identity = l_Identity.ToLower();

                                        // Case-insensitive duplicate test within this item, as in
                                        // the first branch.
                                        if (l_Identities.Contains(l_Identity))
                                            continue;

                                        l_Identities.Add(l_Identity);

                                        strQuery += ", '" + sIdentity.Replace("'", "''") + "'";

                                        string l_iContext = Convert.ToString(dgvRecord.Rows[i].Cells[2].Value);

                                        sDictIdentityandContext.Add(sIdentity, l_iContext);

                                        #region IdentityRedaction
                                        DataRow[] l_NotesEmailsNew = dt.Select("[File Path] = '" +
                                                                                l_mailboxpath.Replace("'", "''") +
                                                                                "'" +
                                                                                " AND " +
                                                                                "MailItemOffset  = " +
                                                                                l_offset +
                                                                                " AND " +
                                                                                "Identity = '" +
                                                                                sIdentity.Replace("'", "''") +
                                                                                "'"
                                                                            );
                                        if (l_NotesEmailsNew != null)
                                            identysCount += l_NotesEmailsNew.Length;
                                        #endregion

                                    }

                                    l_NotesEmails = null;

                                    _cDBX.MaxIdentitiesCount = identysCount;

                                    // cDBX.Redact gets the list of lowercased identities rather
                                    // than a pattern, so the identities it sees can differ in case
                                    // from those in the IN filter.
                                    if (_cDBX.Redact(dgvRecord.Rows[row].Cells[13].Value.ToString(), Convert.ToInt32(dgvRecord.Rows[row].Cells[14].Value), l_Identities))
                                    {
                                        // For example, path P, offset 2048 and identity abc give
                                        // ([File Path] = 'P' AND MailItemOffset  = 2048 AND
                                        // Identity IN ('abc')).
                                        strQuery = "([File Path] = '" +
                                                    l_mailboxpath.Replace("'", "''") + "'" +
                                                    " AND " +
                                                    "MailItemOffset  = " +
                                                    l_offset +
                                                    " AND Identity IN (" +
                                                    strQuery + "))";

                                        m_TotalItemCount--;
                                        AddRedactedEmailsWithOutContext(dt, strQuery, ref m_RedactedItemCount);
                                        checkIfFileIsRedacted(sDictIdentityandContext);
                                    }

                                    // l_Identities must be emptied per item because it is also the
                                    // list handed to Redact for the next item.
                                    l_Identities.Clear();
                                    sDictIdentityandContext.Clear();
                                    sDictIdentityandContext = null;
                                    strQuery = string.Empty;
                                }
                                catch (Exception ex)
                                {
                                    // Only the message is logged. l_Identities is cleared so the
                                    // next row does not inherit these identities, while rows
                                    // already marked in l_RedactedDataGridView stay marked.
                                    logger.WriteLog("RedactItems2", ex.Message);
                                    l_Identities.Clear();
                                    continue;
                                }
                            }
                        }

                        // Processes pending window messages between rows so the labels and
                        // progress bar repaint.
                        Application.DoEvents();
                    }

                    l_RedactedDataGridView.Clear();
                    // Here too the grid is rebound to the edited copy, and RedactDBXDatagridRows
                    // runs on that binding.
                    this.dgvRecord.DataSource = dt;

                    RedactDBXDatagridRows();

                    lblProgressBottom.Visible = false;
                    lblPrgTop.Text = string.Empty;
                    lblItemScanInfo.Text = lblItemInfo.Text = string.Empty;

                    // This branch has no mismatch flag, so when rtype is not 21, a run that was
                    // not stopped shows the errors text and a stopped run shows the completed
                    // text.
                    if (bAnyOneRedacted)
                    {
                        if (rtype != 21)
                        {
                            if (m_IsUserClosed == false)
                            {
                                cMessageBox.Show(cResourceManager.LoadString("str_RedactionProcessEndswithsomeErrors"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                            else
                            {
                                cMessageBox.Show(cResourceManager.LoadString("str_RedactionCompleted"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                        }
                        Choice_(2, (DataTable)dgvRecord.DataSource);
                    }
                    else
                    {
                        if (rtype != 21)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("str_CSelectRecord"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }

                    // As in the first branch, cleanup runs only when this branch ends normally.
                    DisposeRedact(m_OutlookHelper);

                    if (m_OutlookHelper != null)
                        m_OutlookHelper.CloseOutlook(false);

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. An exception outside the row-level try ends the run
                // without rebinding the grid, clearing the labels, showing a result or calling
                // DisposeRedact and CloseOutlook.
                logger.WriteLog("RedactItems2", ex.Message);
            }
        }
    }
}
