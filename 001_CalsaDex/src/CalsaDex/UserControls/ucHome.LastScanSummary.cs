/*
 * Reads the single stored last-scan summary row from the local SQLite database and turns it into
 * the home screen's state: the scan-date label, the detected-items summary text and colour, and
 * the position and visibility of the fix-now button and action label. The row's counters and scan
 * time are copied onto the main form and into cGlobal, so the date and layout branches that follow
 * read shared state rather than the row itself. Which branch runs depends on the setup type, the
 * 25% scan mode, the one-time clean record (a pipe-separated string) and the current language. The
 * label and panel sizes set before the database step are defaults that each later branch may
 * overwrite.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        /// <summary>
        /// Rebuilds the home summary from the first last_scan_summary row: scan date label, found/fixed
        /// counts and the fix-now button layout. Any exception is logged and the labels keep
        /// whatever was set before it; the database connection is always closed in the finally
        /// block.
        /// </summary>
        public void LoadLastScanSummary()
        {
            // Starts from the "no results" layout: the summary label and message text are shown
            // and the summary panel is hidden. Only the branch where totalIDCount > 0 shows the
            // panel again and hides the message text.
            lblSummary.Visible = true;
            lblMessageText.Visible = true;
            pnlSummary.Visible = false;
            int totalFreePII = 0;
            // Stays true unless a summary row is actually read, so a missing database, a failed
            // open or a missing table all lead to the tall empty-state sizing near the end.
            bool freeIDBoxFlag = true;
            cData db = new cData();

             // Resets the colour because the date branches below may leave the label red from an
             // earlier call, and not every path sets it again.
             lblTotalID.ForeColor = Color.Black;
            // Defaults to the "no scan" text. If no row is read, this value survives and is later
            // matched against the same resource string to paint the date label red.
            string tempScanTime = lang.cResourceManager.LoadString("Strings.NoScanPerformed");
            lblSummary.Text = lang.cResourceManager.LoadString("Strings.Summarytext");
            lblSummary.ForeColor = Color.Black;
            // Default sizes for the summary label and panel. The count, empty and free-fix
            // branches below replace them with their own sizes.
            lblSummary.Size = new Size(210, 20);
            pnlMain.Size = new Size(225, 75);

            try
            {
                // totalIDCount is an instance field, not a local. Resetting it here means that
                // when no row is read, the later > 0 tests fail instead of reusing the count from
                // a previous load.
                totalIDCount = 0;
                if (db.IsDatabaseExists())
                {
                    if (db.OpenDatabase())
                    {
                        if (db.IsTableExists(cGlobal.TABLE_LAST_SCAN_SUMMARY))
                        {                     
                            // Selecting rowid before * shifts every table column one place to the
                            // right. reader[0] is the rowid, reader[1] is the total count,
                            // reader[2]..reader[4] are the deleted, redacted and encrypted counts,
                            // reader[5] is the scan time and reader[6] is the exclusion count. The
                            // indexes below depend on the table's column order.
                            string sqlString = @"Select rowid, * from last_scan_summary LIMIT 1";
                            db.oSQLitecommand.CommandText = sqlString;
                            SQLiteDataReader reader = db.oSQLitecommand.ExecuteReader();

                            // LIMIT 1 means this loop runs at most once. If the table is empty it
                            // does not run at all, and the flag and counters keep their defaults.
                            while (reader.Read())
                            {
                                
                                int totalfreeIDCount = Convert.ToInt32(reader[6]);
                                // Free items fixed is deleted + redacted + encrypted, with
                                // exclusions left out. For example, 3 + 2 + 1 stores 6 in
                                // cGlobal.totalFreeItemFixed, which the free-clean branches below
                                // display.
                                totalFreePII = Convert.ToInt32(reader[2]) + Convert.ToInt32(reader[3]) + Convert.ToInt32(reader[4]);
                                cGlobal.totalFreeItemFixed = totalFreePII;
                                totalIDCount =  Convert.ToInt32(reader[1]);
                                // Without a main form, the counters and scan time are not copied
                                // anywhere, and tempScanTime keeps the "no scan" text.
                                if (cGlobal.MainForm != null)
                                {
                                    cGlobal.MainForm.m_TotalItemCount = Convert.ToInt32(reader[1]);
                                    cGlobal.MainForm.m_DeletedItemCount = Convert.ToInt32(reader[2]);
                                    cGlobal.MainForm.m_RedactedItemCount = Convert.ToInt32(reader[3]);
                                    cGlobal.MainForm.m_EncryptedItemCount = Convert.ToInt32(reader[4]);
                                    cGlobal.MainForm.m_ExclusionItemCount = Convert.ToInt32(reader[6]);

                                    // Handles a bad scan-time value on its own so that the
                                    // counters already copied are kept. On failure it logs the
                                    // line number of the first stack frame and falls back to
                                    // today's date. tempScanTime then still holds the raw column
                                    // text.
                                    try
                                    {
                                       tempScanTime = Convert.ToString(reader[5]);
                                        // If the column text is empty, tempScanTime becomes empty
                                        // and the whole date-label block below is skipped, so
                                        // lblTotalID keeps its previous text.
                                        if (!string.IsNullOrEmpty(tempScanTime))
                                        {
                                            cGlobal.MainForm.dtScanDateTime = Convert.ToDateTime(tempScanTime);
                                            // Reformats the scan time with the configured short
                                            // date format. This text is what the "older than
                                            // yesterday" branches display.
                                            tempScanTime = cGlobal.MainForm.dtScanDateTime.ToString(cGlobal.CONFIG_SHORT_DATE_FORMAT);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        logger.WriteLog("ucHome => LoadLastScanSummary", "Line:" + Convert.ToString(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber()) + " ==> " + ex.Message);
                                        cGlobal.MainForm.dtScanDateTime = Convert.ToDateTime(DateTime.Today.ToString("d"));
                                    }

                                }
                                // Marks that a real summary row was read. The empty-result and
                                // layout decisions below depend on this.
                                freeIDBoxFlag = false;
                            }                           
                        }
                        else
                            freeIDBoxFlag = true;
                    }
                }



                if (!string.IsNullOrEmpty(tempScanTime))
                {
                    // Today and yesterday are compared as culture short-date strings against the
                    // scan date formatted the same way. Only the calendar day matters, and the
                    // time of day is ignored.
                    string sTodayDate = DateTime.Today.ToString("d");
                    string sYesterDay = DateTime.Today.AddDays(-1).ToString("d");


                    if (cGlobal.MainForm != null)
                    {
                        // dtScanDateTime on the main form is updated only when a row is read.
                        // Otherwise these comparisons use whatever value earlier code left there.
                        string sPassScanDateTime = cGlobal.MainForm.dtScanDateTime.ToString("d");
                        DateTime dPassScanDateTime = cGlobal.MainForm.dtScanDateTime;
                        cGlobal.sLastScanTime = sPassScanDateTime;
                        if (cGlobal.bOnlyScan25Per)
                        {
                            // In 25% mode, once more than 24 hours have passed (as measured by
                            // ucScanner), the label shows the date from the one-time clean record
                            // instead of the scan date.
                            if (ucScanner.ParseDateToTimeInHours() > 24)
                            {
                                // The record is split on '|'. Field 1 is parsed as a count and
                                // field 2 is used as a date string. A record with fewer than three
                                // fields, or a non-numeric count, throws to the outer catch and
                                // skips the rest of the layout.
                                string[] aFixOneTime = cGlobal.oSQLiteDB.OneTimeCleanDateTime.Split('|');
                                int iPIIFixed = Convert.ToInt32(aFixOneTime[1]);
                                string sDateTime = aFixOneTime[2];
                               
                            
                                try
                                {
                                    if (sDateTime == null)
                                    {
                                        sDateTime = DateTime.Now.ToString("d");
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                               
                              
                                // The stored date text is compared directly with today's and
                                // yesterday's short-date strings. It matches only if it was saved
                                // in the same "d" format; any other text is shown as it stands.
                                if (sTodayDate == sDateTime)
                                {
                                    lblTotalID.Text = lang.cResourceManager.LoadString("Strings.Header1") +"\n" + sDateTime.ToString();
                                }
                                else if (sYesterDay == sDateTime)
                                {
                                    
                                    lblTotalID.Text = lang.cResourceManager.LoadString("Strings.Header2") +"\n"  + sDateTime.ToString();
                                }
                                else
                                {
                                    lblTotalID.Text = sDateTime.ToString();
                                }
                                
                            }
                            else
                            {
                                // Within 24 hours, 25% mode builds the label from the last scan
                                // date, in the same way as the normal branch below.
                                if (sTodayDate == sPassScanDateTime)
                                {
                                    // For Simplified Chinese with a non-default date format, the
                                    // culture short date is shown. Every other case uses the fixed
                                    // month/day/year pattern with a 12-hour clock and AM/PM.
                                    if ((CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == "zh-cn") && !cGlobal.UseDefaultDateFormat())
                                    {
                                        lblTotalID.Text = lang.cResourceManager.LoadString("Strings.Header1") +"\n"  + cGlobal.MainForm.dtScanDateTime.ToString("d");
                                    }
                                    else
                                    {
                                        lblTotalID.Text = lang.cResourceManager.LoadString("Strings.Header1") +"\n"  + cGlobal.MainForm.dtScanDateTime.ToString("MM/d/yyyy hh:mm tt");
                                    }


                                    
                                }
                                else if (sYesterDay == sPassScanDateTime)
                                {
                                    lblTotalID.Text =  lang.cResourceManager.LoadString("Strings.Header2") +"\n" + cGlobal.MainForm.dtScanDateTime.ToString("MM/d/yyyy hh:mm tt");
                                }
                                else if (tempScanTime == lang.cResourceManager.LoadString("Strings.NoScanPerformed"))
                                {
                                    lblTotalID.Text = tempScanTime;
                                    lblTotalID.ForeColor = Color.FromArgb(195, 50, 50);
                                }
                                else
                                {
                                    lblTotalID.Text = tempScanTime;
                                    lblTotalID.ForeColor = Color.Black;
                                }
                            }
                        }
                        else
                        {
                            // The normal, non-25% path: a "today" or "yesterday" header with the
                            // time, or else the formatted date or "no scan" text.
                            if (sTodayDate == sPassScanDateTime)
                            {
                                if ((CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == "zh-cn") && !cGlobal.UseDefaultDateFormat())
                                {
                                    lblTotalID.Text = lang.cResourceManager.LoadString("Strings.Header1") +"\n"  + cGlobal.MainForm.dtScanDateTime.ToString("d");
                                }
                                else
                                {
                                    lblTotalID.Text = lang.cResourceManager.LoadString("Strings.Header1") + "\n"  + cGlobal.MainForm.dtScanDateTime.ToString("MM/d/yyyy hh:mm tt");
                                }
                                
                            }
                            else if (sYesterDay == sPassScanDateTime)
                            {
                                // Unlike the today branch, yesterday always uses the fixed 12-hour
                                // pattern, with no Chinese-format exception.
                                lblTotalID.Text =  lang.cResourceManager.LoadString("Strings.Header2")+ "\n" + cGlobal.MainForm.dtScanDateTime.ToString("MM/d/yyyy hh:mm tt");
                            }
                            else
                            {
                                if (tempScanTime == lang.cResourceManager.LoadString("Strings.NoScanPerformed"))
                                {
                                    lblTotalID.Text = tempScanTime;
                                    lblTotalID.ForeColor = Color.FromArgb(195, 50, 50);
                                }
                                else
                                {
                                    lblTotalID.Text = tempScanTime;
                                    lblTotalID.ForeColor = Color.Black;
                                }
                                
                            }
                        }
                    }
                       
                }

                if (cGlobal.MainForm != null)
                {
                    int totalPICCount = 0;
                    // Unlike totalFreePII, this sum includes exclusions. For example, deleted 2,
                    // redacted 0, encrypted 1 and excluded 3 give 6, which chooses the "some
                    // handled" wording over the "none handled" wording. The main-form counters are
                    // not cleared when no row is read.
                    totalPICCount = cGlobal.MainForm.m_DeletedItemCount + cGlobal.MainForm.m_RedactedItemCount + cGlobal.MainForm.m_EncryptedItemCount + cGlobal.MainForm.m_ExclusionItemCount;
                    
                    // Detected items exist. The summary shows the count in red, and the summary
                    // panel replaces the message text.
                    if (totalIDCount > 0)
                    {
                        if (totalPICCount > 0)
                        {
                            if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                            {
                                string LangNameAbbrv = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                               
                                // Every language except German uses one format string and a taller
                                // label and panel. German picks a singular or plural resource by
                                // count and keeps the default size.
                                if (LangNameAbbrv != "de")
                                {
                                    lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextid"), totalIDCount);
                                    lblSummary.Size = new Size(220, 50);
                                    lblSummary.Location = new Point(3, 45);
                                    pnlMain.Size = new Size(225, 85);
                                }
                                else
                                {
                                    if (totalIDCount == 1)
                                    {
                                        lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.SummarytextidOne"), totalIDCount);
                                    }
                                    else
                                    {
                                        lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextid"), totalIDCount);
                                    }            
                                }
                            }
                            else
                            {
                                // With no language settings loaded, the singular/plural choice is
                                // made the same way as for German.
                                if (totalIDCount == 1)
                                {
                                    lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.SummarytextidOne"), totalIDCount);
                                }
                                else
                                {
                                    lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextid"), totalIDCount);
                                }
                            }
                        }
                        else                        
                        {
                            // Items were detected but none were deleted, redacted, encrypted or
                            // excluded, so the "zero" family of resources is used. The sizes
                            // follow the same per-language split as above.
                            if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                            {
                                string LangNameAbbrv = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                               if (LangNameAbbrv != "de")
                                {
                                    lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextzeronzd"), totalIDCount);
                                    lblSummary.Size = new Size(210, 50);
                                    lblSummary.Location = new Point(3, 45);
                                    pnlMain.Size = new Size(225, 85);
                                }                               
                               else
                                {
                                    // For German, a count of exactly 1 uses the singular zero
                                    // resource, and any other count uses the plural one.
                                    if (totalIDCount == 1)
                                    {
                                        lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextzero"), totalIDCount);
                                    }
                                    else
                                    {
                                        lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextzerolast"), totalIDCount);
                                    }
                                }
                            }
                            else
                            {
                                if (totalIDCount == 1)
                                {
                                    lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextzero"), totalIDCount);
                                }
                                else
                                {
                                    lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextzerolast"), totalIDCount);
                                }
                            }
                        }

                        // Both wordings of the detected-count summary are drawn in red.
                        lblSummary.ForeColor = Color.FromArgb(195, 50, 50);
                        pnlSummary.Visible = true;
                        lblMessageText.Visible = false;
                    }
                    else
                    {
                        // A row was read but it reported no detected items. This shows the green
                        // empty message with its line breaks removed, in a tall label that
                        // ellipsises overflow.
                        if (freeIDBoxFlag == false)
                        {
                            lblSummary.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Strings.Summarytextlastempty"), 0).Replace("\n","");
                            lblSummary.ForeColor = Color.Green;
                            lblSummary.AutoEllipsis = true;
                            lblSummary.Size = new Size(210, 130);
                            pnlMain.Size = new Size(225, 130);
                        }
                    }
                }

                // No row was read (no database, no table or no data), so the summary area is sized
                // for the tall empty state.
                if (freeIDBoxFlag == true)
                {
                    lblSummary.Size = new Size(210, 130);
                    pnlMain.Size = new Size(225, 130);
                }
                lblDetectedText.Text = CalsaDex.lang.cResourceManager.LoadString("Strings.totaldetectedtext");
                lblTotalID.Visible = true;
                // One-time email registration setups decide the action area from the free-cleaning
                // flag. OneTimeFreeCleaning is compared as the text "True".
                if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                {
                    if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "True")
                    {
                        // cGlobal.totalFreeItemFixed is set only when a row is read. Otherwise it
                        // still holds the value from earlier code, which can still show this
                        // free-fix message.
                        if (cGlobal.totalFreeItemFixed > 0)
                        {                           
                            // Once free items have been fixed, the summary shows that count in
                            // green, and the fix-now button and action label are hidden.
                            lblSummary.Text = CalsaDex.lang.cResourceManager.LoadString("Strings.totalfreeitemfixedlabel") +"\n"+ cGlobal.totalFreeItemFixed;
                            lblSummary.ForeColor = Color.Green;
                            lblSummary.AutoEllipsis = true;
                            lblSummary.Size = new Size(210, 130);
                            lblAction.Visible = false;
                            btnWelcomeFixNow.Visible = false;
                            pnlMain.Location = new Point(155, 50);
                            pnlMain.Size = new Size(225, 85);                      
                        }
                        else
                        {
                            // With items still detected, the panel moves up and the fix-now button
                            // and action label are shown below it at fixed positions.
                            if (totalIDCount > 0)
                            {
                                pnlMain.Location = new Point(155, 40);
                                pnlMain.Size = new Size(225, 80);
                                btnWelcomeFixNow.Visible = true;
                                lblAction.Visible = true;
                                lblAction.Location = new Point(159, 119);
                                lblAction.Size = new Size(225, 60);
                                btnWelcomeFixNow.Location = new Point(160, 135);
                                
                            }   
                            else
                            {
                                // Nothing was fixed and nothing was detected, so the action
                                // controls are hidden and the panel sits at its lower position.
                                lblAction.Visible = false;
                                btnWelcomeFixNow.Visible = false;
                                pnlMain.Location = new Point(155, 50);
                                pnlMain.Size = new Size(225, 85);
                            }
                        }
                                                                                             
                    }

                }
                else
                {
                    // Other setup types change the action area only in 25% mode with a non-empty
                    // one-time clean record. In every other case the layout from the steps above
                    // is kept.
                    if (cGlobal.bOnlyScan25Per)
                    {
                        if (cGlobal.oSQLiteDB.OneTimeCleanDateTime != null && cGlobal.oSQLiteDB.OneTimeCleanDateTime != "")
                        {
                            // More than 24 hours after the one-time clean, detected items bring
                            // back the fix-now button. With none detected, the count saved in the
                            // clean record is shown instead.
                            if (ucScanner.ParseDateToTimeInHours() > 24)
                            {
                                if (totalIDCount > 0)
                                {
                                    pnlMain.Location = new Point(155, 40);
                                    pnlMain.Size = new Size(225, 80);
                                    btnWelcomeFixNow.Visible = true;
                                    lblAction.Visible = true;
                                    lblAction.Location = new Point(159, 119);
                                    lblAction.Size = new Size(225, 60);
                                    btnWelcomeFixNow.Location = new Point(160, 135);
                                   
                                }
                                else
                                {
                                    pnlMain.Location = new Point(155, 50);
                                    pnlMain.Size = new Size(225, 85);
                                    
                                    // The clean record is split again. Field 1 supplies the count
                                    // shown in green, and malformed data throws to the outer
                                    // catch.
                                    string[] aFixOneTime = cGlobal.oSQLiteDB.OneTimeCleanDateTime.Split('|');
                                    int iPIIFixed = Convert.ToInt32(aFixOneTime[1]);
                                    lblSummary.Text = CalsaDex.lang.cResourceManager.LoadString("Strings.totalfreeitemfixed") + "\n" + iPIIFixed;
                                    lblSummary.ForeColor = Color.Green;
                                    lblSummary.AutoEllipsis = true;
                                    lblSummary.Size = new Size(210, 130);
                                    pnlMain.Size = new Size(225, 130);
                                    lblAction.Visible = false;
                                    btnWelcomeFixNow.Visible = false;
                                    
                                }

                            }
                            else
                            {
                                // Within 24 hours of the one-time clean, the branch mirrors the
                                // email-register logic. It shows the free-fix count if there is
                                // one, otherwise the fix-now controls when items are detected, and
                                // otherwise nothing.
                                lblTotalID.Visible = true;
                                lblSummary.Visible = true;
                              
                                if (cGlobal.totalFreeItemFixed > 0)
                                {
                                    
                                    lblSummary.Text = CalsaDex.lang.cResourceManager.LoadString("Strings.totalfreeitemfixed")+ "\n" + cGlobal.totalFreeItemFixed;
                                    lblSummary.ForeColor = Color.Green;
                                    lblSummary.AutoEllipsis = true;
                                    lblSummary.Size = new Size(210, 130);
                                    lblAction.Visible = false;
                                    btnWelcomeFixNow.Visible = false;
                                    pnlMain.Location = new Point(155, 50);
                                    pnlMain.Size = new Size(225, 85);
                                }
                                else
                                {
                                    if (totalIDCount > 0)
                                    {
                                        pnlMain.Location = new Point(155, 40);
                                        pnlMain.Size = new Size(225, 80);
                                        btnWelcomeFixNow.Visible = true;
                                        lblAction.Visible = true;
                                        lblAction.Location = new Point(159, 119);
                                        lblAction.Size = new Size(225, 60);
                                        btnWelcomeFixNow.Location = new Point(160, 135);
                                    }
                                    else
                                    {
                                        lblAction.Visible = false;
                                        btnWelcomeFixNow.Visible = false;
                                        pnlMain.Location = new Point(155, 50);
                                        pnlMain.Size = new Size(225, 85);
                                        
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is logged with its message only. Controls keep the text, colours and
                // sizes set up to the failing step.
                logger.WriteLog("ucHome => LoadLastScanSummary", ex.Message);
            }
            finally
            {
                // Runs on both success and failure. It closes the connection only if it is still
                // open, then disposes the data object so each call starts with a new one.
                if (db != null)
                {
                    if (db.oSQLiteConnection != null)
                    {
                        if (db.oSQLiteConnection.State == System.Data.ConnectionState.Open)
                        {
                            db.oSQLiteConnection.Close();
                        }
                    }
                    db.Dispose();
                    db = null;
                }
            }
        }
    }
}
