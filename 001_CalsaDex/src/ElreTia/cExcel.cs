/*
 * Extracts the text of a spreadsheet and masks listed words in it, choosing the route by file
 * extension. A .xlsx file is unpacked to a temporary folder and handled through its shared-string
 * XML; any other file is opened as a binary workbook with the HSSF classes. GetText and Update
 * each reset the stop flag, call Version, and hand off to a read or an update routine for that
 * format. Read routines raise ExcelReadProgress and update routines raise UpdateProgress, each
 * passing a cProgressEventArg whose Progress and MaxLimit are kept here. The words to mask come
 * from olstContentFound, and MaxIdentitiesCount caps how many matches are masked.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using ExcelManager.NS3Level1.NS6Level2;
namespace ElreTia
{
    /// <summary>
    /// Streams are opened and closed inside each routine rather than kept in fields, so between
    /// calls an instance holds only settings, the word list and progress state.
    /// </summary>
    public class cExcel : IDisposable
    {
        #region Events
        public delegate void delExcelReadProgress(cProgressEventArg oProgress);
        /// <summary>
        /// Raised by the read routines: in the binary path once after the cells are counted and
        /// then whenever the percentage changes; in the .xlsx path on the first XML node and on
        /// every hundredth.
        /// </summary>
        public event delExcelReadProgress ExcelReadProgress;
        public delegate void delUpdateProgress(cProgressEventArg oProgress);
        /// <summary>
        /// Raised by the update routines; for .xlsx files the content updater's own progress
        /// reaches listeners through UpdateProgressEventArgs.
        /// </summary>
        public event delUpdateProgress UpdateProgress;
        #endregion

        /// <summary>
        /// To integrate with log writer factory
        /// </summary>
        private void Integrate()
        {
            // Copies the global logging switch and area into this instance's logger. The
            // constructor calls this only after oLog has been created, because these assignments
            // dereference it.
            this.oLog.Logging = cGlobal.Logging;
            this.oLog.Area = cGlobal.Area;
            this.oLog.ClassName = "cExcel";
        }
        #region private instance members
        /// <summary>
        /// Words to mask. The field is created only by the olstContentFound getter or setter, so it
        /// stays null if neither is used; Update2007 then returns false, and Update2003AndOlder
        /// fails on Count and also returns false.
        /// </summary>
        private List<string> olstContentFound_;
        /// <summary>
        /// Progress state shared by the read routines; each read replaces it with a fresh instance
        /// before it starts counting.
        /// </summary>
        private cProgressEventArg ExcelReadProcessingArgs_;
        /// <summary>
        /// Path of the temporary folder a .xlsx file was unpacked to, or the empty string or
        /// "Stopped" when unpacking did not produce one.
        /// </summary>
        private string OutputContent_;
        private bool IsStopped_;
        private string FilePathName_;
        private ArrayList OutputContentList_;
        private cLogger oLog;
        /// <summary>
        /// A value of zero or less means no cap: the binary update then sizes its progress by the
        /// number of words and masks every match it finds.
        /// </summary>
        private int MaxIdentitiesCount_;
        #endregion

        #region public properties
        public string FilePathName
        {
            get { return FilePathName_; }
            set { FilePathName_ = value; }
        }
        /// <summary>
        /// GetText and Update set this back to false when they start, so only a value set while a
        /// call is running ends it early. The binary read checks it between sheets, rows and cells;
        /// the .xlsx read checks it around unpacking and at each XML node.
        /// </summary>
        public bool Stop
        {
            get { return IsStopped_; }
            set { IsStopped_ = value; }
        }
        public List<string> olstContentFound
        {
            /// <summary>
            /// Initialize when accessing the Property
            /// Thus if No File is Being used
            /// The resource will not be initialized
            /// </summary>
            get
            {
                // The list is built on first access, so an instance that never reads this property
                // allocates no list.
                if (olstContentFound_ == null)
                {
                    olstContentFound_ = new List<string>();
                }
                return olstContentFound_;
            }
            set { olstContentFound_ = value; }
        }
        /// <summary>
        /// Passed unchanged to the content updater for .xlsx files and used directly by the binary
        /// update.
        /// </summary>
        public int MaxIdentitiesCount
        {
            get { return MaxIdentitiesCount_; }
            set { MaxIdentitiesCount_ = value; }
        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public cExcel()
            : base()
        {
            // OutputContent_ starts empty, and -1 leaves masking uncapped until a caller sets
            // MaxIdentitiesCount.
            this.OutputContent_ = String.Empty;
            this.oLog = new cLogger();
            this.MaxIdentitiesCount_ = -1;
            // Integrate needs oLog, so it runs after the logger is created.
            this.Integrate();
        }
        /// <summary>
        /// Return Excel Version
        /// </summary>
        public ExcelVersion Version()
        {
            ExcelVersion oResult;
            try
            {
                // Only the extension decides, compared case-insensitively through ToLower, so any
                // extension other than .xlsx, such as .xlsm or .csv, goes to the binary HSSF
                // reader. A null path makes GetExtension return null and ToLower throw; the
                // exception is caught and reported as Invalid.
                if (Path.GetExtension(FilePathName_).ToLower() == ".xlsx")
                {
                    //Version 2007 and Later
                    oResult = ExcelVersion.v2007;
                }
                else
                {
                    //Versions earlier than 2007
                    oResult = ExcelVersion.v2003AndOlder;
                }
            }
            catch (Exception ex)
            {
                oResult = ExcelVersion.Invalid;
                oLog.WriteLog("Version", ex.Message);
            }
            return oResult;
        }
        /// <summary>
        /// Return Text Found in file (Excel & Open XML)
        /// </summary>
        public String GetText()
        {
            IsStopped_ = false;
            // Version is evaluated again in the else-if, so the path is inspected up to twice. An
            // Invalid result returns an empty string, the same value a workbook without text
            // gives.
            if (Version() == ExcelVersion.v2007)
            {
                return Get2007();
            }
            else if (Version() == ExcelVersion.v2003AndOlder)
            {
                return Get2003AndOlder();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Update Content for the file
        /// </summary>
        public Boolean Update()
        {
            IsStopped_ = false;
            // An Invalid version returns false without opening the file.
            if (Version() == ExcelVersion.v2007)
            {
                return Update2007();
            }
            else if (Version() == ExcelVersion.v2003AndOlder)
            {
                return Update2003AndOlder();
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Get Document Content for Excel 2003 and OLders
        /// </summary>
        private string Get2003AndOlder()
        {
            #region Local Variables
            //Return the Result as String
            string oResult = string.Empty;
            //The Used to read information from Excel Book
            StringBuilder osbResult = new StringBuilder();
            //Read the Contents of the File
            FileStream oFile = null;
            #endregion
            try
            {
                #region Evaluate Sheets
                // FileShare.ReadWrite lets the workbook be read while another process has it open
                // for writing. The workbook is used after the stream is closed, so loading takes
                // everything it needs up front. The finally block disposes oFile only if loading
                // threw before these lines cleared it.
                oFile = new FileStream(FilePathName_, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                HSSFWorkbook xlWorkbook = new HSSFWorkbook(oFile, true);
                oFile.Close();
                oFile.Dispose();
                oFile = null;
                //Time Taking the Operation;
                this.ExcelReadProcessingArgs_ = new cProgressEventArg();
                this.ExcelReadProcessingArgs_.Progress = 0;
                // This first pass only sizes the progress total. Each present row adds LastCellNum
                // - FirstCellNum + 1: a row with FirstCellNum 2 and LastCellNum 5 adds 4, with
                // empty slots included, while the second pass advances Progress only for cells
                // that exist.
                long ProgressCountTotal = 0;
                int SheetCount = xlWorkbook.NumberOfSheets;
                for (int theSheetCountIndex = 0; theSheetCountIndex < SheetCount; theSheetCountIndex++)
                {
                    HSSFSheet theSheet = xlWorkbook.GetSheetAt(theSheetCountIndex);
                    if (theSheet != null)
                    {
                        int RowStart = theSheet.FirstRowNum;
                        int RowEnd = theSheet.LastRowNum;
                        if (RowEnd >= RowStart)
                        {
                            //Now Row contains a particular row of the spread sheet.
                            for (int RowIndex = RowStart; RowIndex <= RowEnd; RowIndex++)
                            {
                                HSSFRow RowContents = theSheet.GetRow(RowIndex);
                                if (RowContents != null)
                                {
                                    int firstCellNumber = RowContents.FirstCellNum;
                                    int lastCellNumber = RowContents.LastCellNum;
                                    int TotalCells = lastCellNumber - firstCellNumber;
                                    TotalCells = TotalCells + 1;
                                    ProgressCountTotal += TotalCells;
                                }
                                RowContents = null;
                            }
                        }
                    }
                    theSheet = null;
                }
                // MaxLimit is the slot total from the first pass, and StartTime, Path and FileName
                // let listeners show timing and the file being read.
                this.ExcelReadProcessingArgs_.MaxLimit = ProgressCountTotal;
                this.ExcelReadProcessingArgs_.StartTime = DateTime.Now;
                this.ExcelReadProcessingArgs_.Path = Path.GetDirectoryName(FilePathName_);
                this.ExcelReadProcessingArgs_.FileName = Path.GetFileName(FilePathName_);
                int CurrentProgress = 0;
                // Raised once with Progress 0, so listeners see the total before any text is read.
                if (ExcelReadProgress != null)
                {
                    ExcelReadProgress(this.ExcelReadProcessingArgs_);
                }
                #endregion
                // A stop requested during the counting pass ends the read here with no text.
                if (IsStopped_)
                {
                    return String.Empty;
                }
                #region Get Text From All Rows
                // Output layout: each non-empty value is followed by a tab, each row whose cell
                // range is not reversed ends with a newline, and each sheet adds one more newline,
                // so sheets are separated by a blank line.
                for (int theSheetCountIndex = 0; theSheetCountIndex < SheetCount; theSheetCountIndex++)
                {
                    if (IsStopped_)
                    {
                        //Break Since The File Process Has Been Written to Stop
                        break;
                    }
                    HSSFSheet theSheet = xlWorkbook.GetSheetAt(theSheetCountIndex);
                    if (theSheet != null)
                    {
                        // The sheet name goes into CustomStatus, so each progress event during
                        // this sheet reports which sheet is being read.
                        this.ExcelReadProcessingArgs_.CustomStatus = xlWorkbook.GetSheetName(theSheetCountIndex);
                        int RowStart = theSheet.FirstRowNum;
                        int RowEnd = theSheet.LastRowNum;
                        if (RowEnd >= RowStart)
                        {
                            #region Parse Text From Excel
                            for (int RowIndex = RowStart; RowIndex <= RowEnd; RowIndex++)
                            {
                                // A stop ends this row loop; the sheet loop then sees the flag and
                                // exits as well.
                                if (IsStopped_)
                                {
                                    //Break the Task Since the File Read has been Stopped;
                                    break;
                                }
                                HSSFRow RowContents = theSheet.GetRow(RowIndex);
                                if (RowContents != null)
                                {
                                    int firstCellNumber = RowContents.FirstCellNum;
                                    int lastCellNumber = RowContents.LastCellNum;
                                    if (lastCellNumber >= firstCellNumber)
                                    {
                                        #region Read A row into the String
                                        //Spin Through Each Row; Split Based on CellNum
                                        for (int cellNum = firstCellNumber; cellNum <= lastCellNumber; cellNum++)
                                        {
                                            if (IsStopped_)
                                            {
                                                //Break the Task Since the File Read has been Stopped;
                                                break;
                                            }
                                            //Local Variables
                                            HSSFCell theCell = RowContents.GetCell(cellNum);
                                            // GetCell gives null for slots without a cell; such
                                            // slots add nothing to the text and do not advance
                                            // Progress.
                                            if (theCell != null)
                                            {
                                                // Types other than 0, 1 and 2 leave sCellValue
                                                // empty, so nothing is appended for them, although
                                                // Progress still advances.
                                                int iDataType = theCell.CellType;
                                                String sCellValue = String.Empty;
                                                // The format string of the cell decides both the
                                                // date handling and the numeric formatting below.
                                                String sDataFormat = theCell.CellStyle.GetDataFormatString();
                                                string sDateTimeFormatstring = string.Empty;
                                                bool IsDate = false;
                                                switch (iDataType)
                                                {
                                                    #region NumericType: cell.CELL_TYPE_NUMERIC; (value 0)
                                                    case 0:
                                                        //Check the DataFormat whether it has NumericPrecision for any Value
                                                        if (HSSFDateUtil.IsCellDateFormatted(theCell))
                                                        {
                                                            //Operations on the Cell Data Type DateTime
                                                            IsDate = false;
                                                            sDateTimeFormatstring = string.Empty;
                                                            // For a date-flagged cell whose format converts, the
                                                            // value is printed from DateCellValue with the
                                                            // converted pattern. For example, format yyyy-mm-dd
                                                            // becomes yyyy-MM-dd. If no date letter is found,
                                                            // HSSF's own ToString text is used.
                                                            IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                            if (IsDate)
                                                            {
                                                                DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                            }
                                                            else
                                                            {
                                                                sCellValue = theCell.ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //Operations on the Cell Data Type DateTime
                                                            IsDate = false;
                                                            sDateTimeFormatstring = string.Empty;
                                                            // Formats that HSSFDateUtil does not flag as dates
                                                            // are still passed through the conversion, so a
                                                            // custom format with h, m, s, y or d outside quotes
                                                            // is also printed as a date.
                                                            IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                            if (IsDate)
                                                            {
                                                                DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                            }
                                                            else
                                                            {
                                                                // When the format contains cGlobal.sNumberFormat, it
                                                                // is applied to the raw double as a .NET custom
                                                                // numeric format string.
                                                                if (sDataFormat.Contains(cGlobal.sNumberFormat))
                                                                {
                                                                    double dValue = theCell.NumericCellValue;
                                                                    sCellValue = dValue.ToString(sDataFormat);
                                                                }
                                                                else
                                                                {
                                                                    sCellValue = theCell.ToString();
                                                                    // An "E" in HSSF's text means exponent notation; the
                                                                    // text is replaced by Convert.ToString of the
                                                                    // double, which uses the current culture's general
                                                                    // format.
                                                                    if (sCellValue.Contains("E"))
                                                                    {
                                                                        sCellValue = System.Convert.ToString(theCell.NumericCellValue);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    #endregion
                                                    #region StringType: (cell.CELL_TYPE_STRING (value 1)
                                                    case 1:
                                                        // A string cell's ToString yields its text
                                                        // unchanged.
                                                        sCellValue = theCell.ToString();
                                                        break;
                                                    #endregion
                                                    #region FormulaType: cell.CELL_TYPE_FORMULA (value 2)
                                                    case 2:
                                                        // A formula is read from its cached result and is
                                                        // not recalculated. Result type 0 (numeric) follows
                                                        // the same date rules as case 0 but without the
                                                        // number-format branch; any other result type is
                                                        // read through StringCellValue.
                                                        if (theCell.CachedFormulaResultType == 0)
                                                        {
                                                            //Check the DataFormat whether it has NumericPrecision for any Value
                                                            if (HSSFDateUtil.IsCellDateFormatted(theCell))
                                                            {
                                                                //Operations on the Cell Data Type DateTime
                                                                IsDate = false;
                                                                sDateTimeFormatstring = String.Empty;
                                                                IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                                if (IsDate)
                                                                {
                                                                    DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                    sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                                }
                                                                else
                                                                {
                                                                    sCellValue = theCell.ToString();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                //Operations on the Cell Data Type DateTime
                                                                IsDate = false;
                                                                sDateTimeFormatstring = string.Empty;
                                                                IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                                if (IsDate)
                                                                {
                                                                    DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                    sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                                }
                                                                else
                                                                {
                                                                    sCellValue = System.Convert.ToString(theCell.NumericCellValue);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sCellValue = System.Convert.ToString(theCell.StringCellValue);
                                                        }
                                                        break;
                                                    #endregion
                                                }
                                                // Empty values are skipped entirely, so a row of
                                                // blank cells contributes only its newline.
                                                if (!String.IsNullOrEmpty(sCellValue))
                                                {
                                                    osbResult.Append(sCellValue + "\t");
                                                }
                                                this.ExcelReadProcessingArgs_.Progress++;
                                                // The event fires only when ProgressPercentage
                                                // differs from the last value seen, which keeps the
                                                // number of events far below the number of cells in
                                                // a large sheet.
                                                if (CurrentProgress != this.ExcelReadProcessingArgs_.ProgressPercentage)
                                                {
                                                    if (ExcelReadProgress != null)
                                                    {
                                                        ExcelReadProgress(this.ExcelReadProcessingArgs_);
                                                    }
                                                }
                                                CurrentProgress = this.ExcelReadProcessingArgs_.ProgressPercentage;
                                            }
                                        }
                                        #endregion
                                        // Ends the row, but only for rows whose cell range is not
                                        // reversed; a row with a reversed range adds no newline.
                                        osbResult.Append(Environment.NewLine);
                                    }
                                }
                                RowContents = null;
                            }
                            #endregion
                        }
                        // The extra newline per sheet separates sheets with a blank line.
                        osbResult.Append(Environment.NewLine);
                    }
                    theSheet = null;
                }
                #endregion
                //Close All the Objects Which are Disposables and Unused
                xlWorkbook = null;

            }
            catch (Exception oEx)
            {
                // The error is logged and the text gathered before the failure is still returned,
                // because osbResult lives outside the try.
                oLog.WriteLog("Get2007", oEx.Message);
            }
            finally
            {
                // oFile is still set only when loading threw before the explicit close, so this is
                // the only place it is released on that path.
                if (oFile != null)
                {
                    oFile.Dispose();
                    oFile = null;
                }
            }
            #region Return The OutPut
            // The builder is released after its text is taken; the result is the tab- and
            // newline-separated text described above.
            oResult = osbResult.ToString();
            osbResult = null;

            return oResult;
            #endregion
        }
        /// <summary>
        /// Describes a Parameter of the Cell Content is a valid DateFormat and How
        /// To Show the Data after Masking
        /// </summary>
        private bool IsValidDateTimeFormat(string inParam, out string outParam)
        {
            // Turns an Excel number format into a .NET DateTime format and reports whether it
            // holds any date or time letter outside quotes. Excel uses m for both month and
            // minute; here m means minute after an h, or when an s follows before any other
            // letter, and month otherwise. Traces: yyyy-mm-dd gives yyyy-MM-dd, h:mm:ss gives
            // H:mm:ss, mm:ss stays mm:ss, d/m/yy h:mm gives d/M/yy H:mm, and General returns false
            // and comes back unchanged.
            bool isValid = false;
            // Matches a whole format of HH:mm:ss followed by a literal backslash and one
            // whitespace character, ignoring case.
            string sPattern = @"^HH:mm:ss\\\s$";
            //Initialize Output Parameter
            outParam = inParam;
            //Replace any quoted strings from the Format
            outParam = System.Text.RegularExpressions.Regex.Replace(outParam, @"""[^""]*""\\[^""]\\", "");
            // AM/PM markers in their escaped and plain forms, escaped spaces and a/p are removed.
            // Hours are later written as H, so h:mm AM/PM turns into "H:mm " and prints on a
            // 24-hour clock with a trailing space.
            outParam = outParam.Replace(@"AM\/\P\M", "");
            outParam = outParam.Replace(@"AM\/PM", "");
            outParam = outParam.Replace(@"AM/PM", "");
            outParam = outParam.Replace(@"\ ", "");
            outParam = outParam.Replace(@"am/pm", "");
            outParam = outParam.Replace(@"a/p", "");
            // Bracketed tags other than elapsed time ([h], [mm], [ss]), such as the colour in
            // "#,##0;[Red]-#,##0", are dropped, so their letters do not make a number a date.
            outParam = System.Text.RegularExpressions.Regex.Replace(outParam, @"\[(?![hms]+\])[^\]]*\]", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            bool bIsMatched = false;
            bIsMatched = System.Text.RegularExpressions.Regex.IsMatch(outParam, sPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // The pattern is anchored at both ends, so a match removes the entire format and
            // leaves an empty string for the loop below.
            if (bIsMatched)
            {
                outParam = System.Text.RegularExpressions.Regex.Replace(outParam, sPattern, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            //Process the Output parameter now
            StringBuilder oFinalString = new StringBuilder();
            char[] oChars = outParam.ToCharArray();
            bool isMinuteProcessingApplicable = true;
            // Text between double quotes is literal in both Excel and .NET formats, so it is
            // copied with its quotes and never read as date letters; this flag flips at each
            // quote.
            bool isIdentifierFoundinQuotes = false;
            // Output positions of m letters written as month M that a later s may still turn into
            // minutes.
            ArrayList oMinuteLocationIndexes = new ArrayList();
            for (int oCharIndex = 0; oCharIndex < oChars.Length; oCharIndex++)
            {
                char oCurChar = oChars[oCharIndex];
                #region Quoted Case
                if (oCurChar == '"')
                {
                    if (isIdentifierFoundinQuotes)
                    {
                        isIdentifierFoundinQuotes = false;
                    }
                    else
                    {
                        isIdentifierFoundinQuotes = true;
                    }
                    oFinalString.Append(oCurChar);
                }
                #endregion
                #region Non Quoted Case
                else
                {
                    if (isIdentifierFoundinQuotes)
                    {
                        #region LeftOut Unprocessed String
                        oFinalString.Append(oCurChar);
                        #endregion
                    }
                    else
                    {
                        #region Evaluate String for Date and Time
                        if (oCurChar == 'h' || oCurChar == 'H')
                        {
                            // After an hour, every m is a minute until an s or another letter
                            // resets the state, as in h:mm.
                            isMinuteProcessingApplicable = false;
                            if (bIsMatched)
                            {
                                oFinalString.Append('h');
                            }
                            else
                            {
                                oFinalString.Append('H');
                            }
                            isValid = true;
                        }
                        else if (oCurChar == 'm')
                        {
                            // Without a preceding hour, an m is written as month M and its
                            // position is kept, so a later s can turn it back into a minute.
                            if (isMinuteProcessingApplicable)
                            {
                                oFinalString.Append('M');
                                //Keep the Information for processing the Location where to insert 'm' later
                                oMinuteLocationIndexes.Add(oFinalString.Length - 1);
                            }
                            else
                            {
                                oFinalString.Append('m');
                            }
                            isValid = true;
                        }
                        else if (oCurChar == 's' || oCurChar == 'S')
                        {
                            oFinalString.Append('s');
                            // Every pending M since the last reset becomes m. A position already
                            // turned into m stays as it is, and the list is then cleared for the
                            // next group.
                            for (int oMinuteIndexLocation = 0; oMinuteIndexLocation < oMinuteLocationIndexes.Count; oMinuteIndexLocation++)
                            {
                                int LocToChange = (int)oMinuteLocationIndexes[oMinuteIndexLocation];
                                if (oFinalString[LocToChange] == 'M')
                                {
                                    oFinalString[LocToChange] = 'm';
                                }
                            }
                            isMinuteProcessingApplicable = true;
                            oMinuteLocationIndexes.Clear();
                            isValid = true;
                        }
                        else if (Char.IsLetter(oCurChar))
                        {
                            // Any other letter ends the current h/m/s group: pending months stay
                            // M, and a following m is read as a month again. An uppercase M also
                            // lands here and is copied as M.
                            isMinuteProcessingApplicable = true;
                            oMinuteLocationIndexes.Clear();
                            if (oCurChar == 'y' || oCurChar == 'Y')
                            {
                                oFinalString.Append('y');
                                isValid = true;
                            }
                            else if (oCurChar == 'd' || oCurChar == 'D')
                            {
                                oFinalString.Append('d');
                                isValid = true;
                            }
                            else
                            {
                                // Unrecognised letters are copied as they are. isValid still
                                // depends only on whether h, m, s, y or d appeared outside quotes
                                // and the dropped tags.
                                oFinalString.Append(oCurChar);
                            }
                        }
                        else
                        {
                            // Separators such as ':', '/' and '-' are copied and do not reset the
                            // group, so in h:mm the hour still marks the minutes.
                            oFinalString.Append(oCurChar);
                        }
                        #endregion
                    }
                }
                #endregion
            }
            //Modify the Output Parameter
            outParam = oFinalString.ToString();
            //Now just return the Result
            return isValid;
        }
        /// <summary>
        /// Update the FileInformation for Excel 2003 and Older File
        /// </summary>
        private bool Update2003AndOlder()
        {
            #region Local Variables
            // Masks every whole-word occurrence of the listed words in a binary workbook and
            // writes the workbook back over the source file. Returns true only when at least one
            // cell was masked and the write completed.
            bool IsFileUpdated = false;
            #endregion
            try
            {
                #region Find Count and Terminology
                // With no cap, the number of listed words becomes the expected progress total.
                int RedactCount = MaxIdentitiesCount_;
                if (RedactCount <= 0)
                {
                    RedactCount = olstContentFound_.Count;
                }
                #endregion
                #region Local Variables
                //The Used to read information from Excel Book
                //Read the Contents of the File
                FileStream oFile = new FileStream(FilePathName_, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The stream was opened with the default share mode and is closed once the
                // workbook is loaded, which leaves the file free to be reopened for writing at the
                // end.
                HSSFWorkbook xlWorkbook = new HSSFWorkbook(oFile, true);
                oFile.Close();
                int SheetCount = xlWorkbook.NumberOfSheets;
                //Stop the Process
                bool IsStopProcess = false;
                string sMask = String.Empty;
                // This progress object is local, unlike the read path's, and its MaxLimit starts
                // at the cap or the word count.
                cProgressEventArg oProgressArgs = new cProgressEventArg();
                oProgressArgs.Progress = 0;
                oProgressArgs.MaxLimit = RedactCount;
                oProgressArgs.StartTime = DateTime.Now;
                oProgressArgs.Path = Path.GetDirectoryName(FilePathName_);
                oProgressArgs.FileName = Path.GetFileName(FilePathName_);
                int CurrentProgress = 0;
                if (UpdateProgress != null)
                {
                    UpdateProgress(oProgressArgs);
                }
                #endregion
                #region Find Regular Expression For the Content
                // Builds a single alternation of all words, each escaped so that characters such
                // as '.' or '(' match literally. For the words "A.B" and "C", the pattern is
                // A\.B|C.
                String sMatchExpression = String.Empty;
                foreach (string sContent in olstContentFound_)
                {
                    String sEscapedContent = Regex.Escape(sContent);
                    if (!String.IsNullOrEmpty(sMatchExpression))
                    {
                        sMatchExpression = sMatchExpression + "|" + sEscapedContent;
                    }
                    else
                    {
                        sMatchExpression = sEscapedContent;
                    }
                }
                #endregion

                #region Redact File Information
                // Walks sheets, rows and cells in the same order as the read path, checking
                // IsStopProcess after each level so a reached cap unwinds all loops.
                for (int theSheetCountIndex = 0; theSheetCountIndex < SheetCount; theSheetCountIndex++)
                {
                    HSSFSheet theSheet = xlWorkbook.GetSheetAt(theSheetCountIndex);
                    if (theSheet != null)
                    {
                        int RowStart = theSheet.FirstRowNum;
                        int RowEnd = theSheet.LastRowNum;
                        if (RowEnd >= RowStart)
                        {
                            #region Process Rows: Modify the Contatent
                            //Now Row contains a particular row of the spread sheet.
                            for (int RowIndex = RowStart; RowIndex <= RowEnd; RowIndex++)
                            {
                                HSSFRow RowContents = theSheet.GetRow(RowIndex);
                                if (RowContents != null)
                                {
                                    int firstCellNumber = RowContents.FirstCellNum;
                                    int lastCellNumber = RowContents.LastCellNum;
                                    if (lastCellNumber >= firstCellNumber)
                                    {
                                        for (int cellNum = firstCellNumber; cellNum <= lastCellNumber; cellNum++)
                                        {
                                            #region EvaulateCell Content
                                            HSSFCell theCell = RowContents.GetCell(cellNum);
                                            if (theCell != null)
                                            {
                                                int iDataType = theCell.CellType;
                                                String sCellValue = String.Empty;
                                                String sDataFormat = theCell.CellStyle.GetDataFormatString();
                                                string sDateTimeFormatstring = string.Empty;
                                                bool IsDate = false;
                                                // Cell text is built exactly as in Get2003AndOlder,
                                                // so numeric and date cells are searched in their
                                                // displayed form and, if masked, written back in
                                                // that form.
                                                switch (iDataType)
                                                {
                                                    #region NumericType: cell.CELL_TYPE_NUMERIC; (value 0)
                                                    case 0:
                                                        //Check the DataFormat whether it has NumericPrecision for any Value
                                                        if (HSSFDateUtil.IsCellDateFormatted(theCell))
                                                        {
                                                            //Operations on the Cell Data Type DateTime
                                                            IsDate = false;
                                                            sDateTimeFormatstring = string.Empty;
                                                            IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                            if (IsDate)
                                                            {
                                                                DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                            }
                                                            else
                                                            {
                                                                sCellValue = theCell.ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //Operations on the Cell Data Type DateTime
                                                            IsDate = false;
                                                            sDateTimeFormatstring = string.Empty;
                                                            IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                            if (IsDate)
                                                            {
                                                                DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                            }
                                                            else
                                                            {
                                                                if (sDataFormat.Contains(cGlobal.sNumberFormat))
                                                                {
                                                                    double dValue = theCell.NumericCellValue;
                                                                    sCellValue = dValue.ToString(sDataFormat);
                                                                }
                                                                else
                                                                {
                                                                    sCellValue = theCell.ToString();
                                                                    if (sCellValue.Contains("E"))
                                                                    {
                                                                        sCellValue = System.Convert.ToString(theCell.NumericCellValue);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    #endregion
                                                    #region StringType: (cell.CELL_TYPE_STRING (value 1)
                                                    case 1:
                                                        sCellValue = theCell.ToString();
                                                        break;
                                                    #endregion
                                                    #region FormulaType: cell.CELL_TYPE_FORMULA (value 2)
                                                    case 2:
                                                        if (theCell.CachedFormulaResultType == 0)
                                                        {
                                                            //Check the DataFormat whether it has NumericPrecision for any Value
                                                            if (HSSFDateUtil.IsCellDateFormatted(theCell))
                                                            {
                                                                //Operations on the Cell Data Type DateTime
                                                                IsDate = false;
                                                                sDateTimeFormatstring = String.Empty;
                                                                IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                                if (IsDate)
                                                                {
                                                                    DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                    sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                                }
                                                                else
                                                                {
                                                                    sCellValue = theCell.ToString();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                //Operations on the Cell Data Type DateTime
                                                                IsDate = false;
                                                                sDateTimeFormatstring = string.Empty;
                                                                IsDate = IsValidDateTimeFormat(sDataFormat, out sDateTimeFormatstring);
                                                                if (IsDate)
                                                                {
                                                                    DateTime dtFileReadInfo = theCell.DateCellValue;
                                                                    sCellValue = dtFileReadInfo.ToString(sDateTimeFormatstring);
                                                                }
                                                                else
                                                                {
                                                                    sCellValue = System.Convert.ToString(theCell.NumericCellValue);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sCellValue = System.Convert.ToString(theCell.StringCellValue);
                                                        }
                                                        break;
                                                    #endregion
                                                }
                                                if (!String.IsNullOrEmpty(sCellValue))
                                                {
                                                    // Matches are found case-insensitively in the text
                                                    // as it was before any masking in this cell.
                                                    MatchCollection oMatches = Regex.Matches(sCellValue, sMatchExpression, RegexOptions.IgnoreCase);
                                                    if (oMatches != null)
                                                    {
                                                        if (oMatches.Count > 0)
                                                        {
                                                            // Execute replace method for all the Matching elements found in the Cell Value
                                                            long lProgressBeforeCell = oProgressArgs.Progress;
                                                            foreach (Match oSingleMatch in oMatches)
                                                            {
                                                                // A match counts only if the characters on both
                                                                // sides are not ASCII letters or digits.
                                                                if (IsValidMatch(sCellValue, oSingleMatch.Value, oSingleMatch.Index))
                                                                {
                                                                    #region Replace Text From Here
                                                                    sMask = string.Empty;
                                                                    // The mask has as many RedactChar characters as the
                                                                    // match, so a five-letter match gets five. The
                                                                    // lengths are equal, so the indexes of later matches
                                                                    // still point at the right characters after earlier
                                                                    // ones are replaced.
                                                                    sMask = sMask.PadLeft(oSingleMatch.Length, cGlobal.RedactChar);
                                                                    sCellValue = sCellValue.Remove(oSingleMatch.Index, oSingleMatch.Length);
                                                                    sCellValue = sCellValue.Insert(oSingleMatch.Index, sMask);
                                                                    oProgressArgs.Progress++;
                                                                    // With MaxIdentitiesCount_ set to 3, the third
                                                                    // masked match sets IsStopProcess, and the checks
                                                                    // that follow break out of the match, cell, row and
                                                                    // sheet loops in turn before the workbook is saved.
                                                                    if (MaxIdentitiesCount_ > 0)
                                                                    {
                                                                        //still Modifiy only content specified in terms of Content
                                                                        if (oProgressArgs.Progress >= MaxIdentitiesCount_)
                                                                        {
                                                                            IsStopProcess = true;
                                                                        }
                                                                    }
                                                                    if (IsStopProcess == true)
                                                                    {
                                                                        //Break the Loop
                                                                        break;
                                                                    }
                                                                    #endregion
                                                                }
                                                            }
                                                            // Only a cell where a match was masked is set, so a cell whose
                                                            // matches all sit inside longer words keeps its type.
                                                            if (oProgressArgs.Progress > lProgressBeforeCell)
                                                            {
                                                                //Set the Cell Value
                                                                theCell.SetCellValue(sCellValue);
                                                                //Mark the File has been updated
                                                                IsFileUpdated = true;
                                                            }
                                                            // MaxLimit grows with Progress when more matches are
                                                            // masked than expected, keeping Progress within it.
                                                            // For example, two listed words found five times
                                                            // raise it from 2 to 5.
                                                            if (oProgressArgs.Progress > oProgressArgs.MaxLimit)
                                                            {
                                                                oProgressArgs.MaxLimit = oProgressArgs.Progress;
                                                            }
                                                            // As in the read path, the event fires only when the
                                                            // percentage has changed since the last event.
                                                            if (CurrentProgress != oProgressArgs.ProgressPercentage)
                                                            {
                                                                if (UpdateProgress != null)
                                                                {
                                                                    UpdateProgress(oProgressArgs);
                                                                }
                                                            }
                                                            CurrentProgress = oProgressArgs.ProgressPercentage;
                                                        }
                                                    }
                                                    if (IsStopProcess)
                                                    {
                                                        //Break the Loop
                                                        break;
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                    // Leaves the row loop once the cap is reached; the sheet check
                                    // below then ends the outer loop.
                                    if (IsStopProcess)
                                    {
                                        //Break the Loop
                                        break;
                                    }
                                }
                                RowContents = null;
                            }
                            #endregion
                        }
                        if (IsStopProcess)
                        {
                            //Break the Loop
                            break;
                        }
                    }
                    theSheet = null;
                }
                #endregion
                #region Flush the File After Closing it
                sMatchExpression = String.Empty;

                // The modified workbook is written back over the source file, cut to its new
                // length. The stream was closed after loading, so the file is free to reopen.
                oFile = new FileStream(FilePathName_, System.IO.FileMode.Truncate, System.IO.FileAccess.Write);
                // Write runs whether or not anything was masked, so each pass that gets this far
                // rewrites the file; the return value reports only whether a cell changed.
                xlWorkbook.Write(oFile);
                oFile.Close();
                xlWorkbook = null;
                #endregion
            }
            catch (Exception oEx)
            {
                // Any failure, including a null word list or an unreadable file, is logged and
                // reported as not updated.
                oLog.WriteLog("Update2007", oEx.Message);
                IsFileUpdated = false;
            }
            finally
            {

            }
            return IsFileUpdated;
        }
        /// <summary>
        /// Checks whether the Following TEXT Value is Left and Right Bound and is not alphanumeric
        /// It will mask
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="MatchValue"></param>
        /// <param name="MatchIndex"></param>
        private bool IsValidMatch(string Value, string MatchValue, int MatchIndex)
        {
            #region Local Variables
            // Returns true when the match stands alone: the characters before and after it,
            // lowercased, are neither a-z nor 0-9, and the ends of the string count as boundaries.
            // In "Bob's car", "Bob" at 0 passes, since nothing precedes it and an apostrophe
            // follows; in "Bobby" it fails on the b that follows, and in "XBob" on the x before
            // it. Letters outside ASCII, such as é, count as boundaries.
            bool IsValid = true;
            string sIsBefore = string.Empty;
            string sIsAfter = string.Empty;
            // -1 stands for "no neighbouring character" and lies outside both ranges, so a missing
            // neighbour always passes.
            int IsBeforeAscii = -1;
            int IsAfterAscii = -1;
            #endregion
            try
            {
                // An index of -1 means no match position and is rejected at once.
                if (MatchIndex == -1)
                {
                    return false;
                }
                #region Get Values
                sIsBefore = string.Empty;
                sIsAfter = string.Empty;
                if (MatchIndex > 0)
                {
                    sIsBefore = Value.Substring(MatchIndex - 1, 1).ToLower();
                    char[] oBefore = sIsBefore.ToCharArray();
                    // The lowercased neighbour is stored as its character code for the range tests
                    // below; lowercasing first lets uppercase A-Z fail the a-z test.
                    IsBeforeAscii = oBefore[0];
                    oBefore = null;
                }
                // A character follows the match only if the string is longer than the match's end
                // index.
                if (Value.Length > (MatchIndex + MatchValue.Length))
                {
                    sIsAfter = Value.Substring(MatchIndex + MatchValue.Length, 1).ToLower();
                    char[] oAfter = sIsAfter.ToCharArray();
                    IsAfterAscii = oAfter[0];
                    oAfter = null;
                }
                #endregion
                #region differentiate Values
                bool IsBeforeValid = true;
                if (((IsBeforeAscii >= 'a') && (IsBeforeAscii <= 'z')) || ((IsBeforeAscii >= '0') && (IsBeforeAscii <= '9')))
                {
                    IsBeforeValid = false;
                }
                bool IsAfterValid = true;
                if (((IsAfterAscii >= 'a') && (IsAfterAscii <= 'z')) || ((IsAfterAscii >= '0') && (IsAfterAscii <= '9')))
                {
                    IsAfterValid = false;
                }
                IsValid = IsBeforeValid && IsAfterValid;
                #endregion
            }
            catch (Exception oEx)
            {
                // On an exception IsValid keeps its initial true, so the match is still masked.
                oLog.WriteLog("IsValidMatch", oEx.Message);
            }
            return IsValid;
        }
        /// <summary>
        /// Get All Document Content for Excel 2007 and Afterwards
        /// </summary>
        private String Get2007()
        {
            #region Local Variables
            //Return the Result as String
            String oResult = string.Empty;
            #endregion
            // Unpacks the workbook, reads its shared-string text, and always tries to delete the
            // temporary folder before returning; a stop at any checkpoint gives an empty string.
            try
            {
                #region Set Values
                #region Unzip to OutPut Folder
                // A stop before unpacking avoids creating the temporary folder at all.
                if (IsStopped_)
                {
                    return string.Empty;
                }
                OutputContent_ = GetProcessedDocXFile();
                // An empty path means UnCompress reported failure, and nothing was extracted to
                // delete.
                if (String.IsNullOrEmpty(OutputContent_))
                {
                    return oResult;
                }
                // "Stopped" is what GetProcessedDocXFile returns when unpacking threw; it is
                // compared lowercased.
                if (OutputContent_.ToLower() == "stopped")
                {
                    return string.Empty;
                }
                // A stop requested while unpacking deletes the extracted folder before returning.
                if (IsStopped_)
                {
                    //Delete the Processed Document and Return
                    System.IO.Directory.Delete(OutputContent_, true);
                    return string.Empty;
                }
                #endregion
                StringBuilder osbResult = new StringBuilder();
                bool isModified = Read2007Information(osbResult);
                if (!isModified)
                {
                    // A stop during the XML read, or a read error, returns this fixed text as the
                    // document's content instead of an empty string.
                    oResult = "Failure In Processing";
                }
                else
                {
                    oResult = osbResult.ToString();
                }
                // Folder removal is conditional here because Read2007Information may have been
                // stopped or failed without touching the folder.
                if (System.IO.Directory.Exists(OutputContent_))
                {
                    System.IO.Directory.Delete(OutputContent_, true);
                }
                osbResult = null;
                #endregion
            }
            catch (Exception ex)
            {
                oLog.WriteLog("Get2007", ex.Message);
                oLog.WriteLog("FilePath: "+FilePathName_);
                oResult = string.Empty;
            }
            return oResult;
        }
        /// <summary>
        /// Update the FileInformation for Open XML File
        /// </summary>
        private Boolean Update2007()
        {
            #region Local Variables
            // Starts as true, so a workbook without a shared-string part, where nothing is
            // searched, is reported as updated.
            bool oResult = true;
            cContentUpdater oContentUpdater;
            cFolderCompress oCompress = null;
            #endregion
            try
            {
                #region Common Validations
                if (IsStopped_)
                {
                    return false;
                }
                // The word list field is checked directly; an instance whose olstContentFound was
                // never read or set stops here.
                if (olstContentFound_ == null)
                {
                    return false;
                }
                #endregion
                #region UnZip Source File To A Temporary Folder
                OutputContentList_ = new ArrayList();
                OutputContent_ = GetProcessedDocXFile();
                // A file that was not extracted, such as a password-protected workbook, is
                // reported as not updated, since nothing was masked.
                if (String.IsNullOrEmpty(OutputContent_))
                {
                    // Unpacking reported failure, so nothing was masked and there is no folder to
                    // remove.
                    return false;
                }
                if (OutputContent_.ToLower() == "stopped")
                {
                    // Unpacking threw, as recorded by the "Stopped" value.
                    return false;
                }
                // A stop requested during unpacking discards the extracted folder and leaves the
                // source file untouched.
                if (IsStopped_)
                {
                    //Delete the Processed Document and Return
                    System.IO.Directory.Delete(OutputContent_, true);
                    return false;
                }
                #endregion
                #region Extract The Document XML File & Update the File where the  content is found
                oContentUpdater = new cContentUpdater();
                oCompress = new cFolderCompress();
                // Only the shared-string part is searched and masked; the other parts of the
                // archive are left as they are.
                if (System.IO.File.Exists(OutputContent_ + @"\xl\sharedStrings.xml"))
                {
                    oContentUpdater.FilePathName = OutputContent_ + @"\xl\sharedStrings.xml";
                    oContentUpdater.RedactChar = cGlobal.RedactChar;
                    // A new updater is created on each call, so this handler is attached once per
                    // call and relays the updater's progress to this class's listeners.
                    oContentUpdater.UpdateProgress += new cContentUpdater.delUpdateProgress(UpdateProgressEventArgs);
                    oContentUpdater.MaxIdentitiesCount = MaxIdentitiesCount_;
                    // Update runs on the extracted copy, which is then put back into the source
                    // archive: its old entry is deleted first and the edited file appended under
                    // the xl folder, so the three calls must stay in this order. The updater's
                    // result is not checked, so the method still returns true when nothing
                    // matched.
                    oContentUpdater.Update(olstContentFound_);
                    oCompress.Delete(FilePathName, @"xl\sharedStrings.xml");
                    oCompress.Append(FilePathName, OutputContent_ + @"\xl\sharedStrings.xml", @"xl");
                }
                oContentUpdater.Dispose();
                oContentUpdater = null;
                oCompress = null;
                #endregion
                #region Delete the Unzipped Folder for the File
                // The extracted folder is removed after the archive has been rebuilt from it.
                if (System.IO.Directory.Exists(OutputContent_))
                {
                    System.IO.Directory.Delete(OutputContent_, true);
                }
                #endregion
            }
            catch (Exception oEx)
            {
                // Errors anywhere above, including during archive rewriting, are logged with the
                // file path and reported as false.
                oLog.WriteLog("OldExcel:Update2007", oEx.Message);
                oLog.WriteLog("ProblemFile: " + FilePathName_);
                oResult = false;
            }
            return oResult;
        }
        /// <summary>
        /// Update the Progress Eventargs
        /// </summary>
        /// <param name="oProgress"></param>
        private void UpdateProgressEventArgs(cProgressEventArg oProgress)
        {
            // Forwards progress from the content updater unchanged, so listeners get the updater's
            // own progress object.
            if (UpdateProgress != null)
            {
                UpdateProgress(oProgress);
            }
        }
        /// <summary>
        /// Unzip the Source File to the Temp Folder in Root;
        /// </summary>
        private string GetProcessedDocXFile()
        {
            #region Local Variables
            // Returns the extraction folder on success, an empty string when UnCompress returns
            // false, and "Stopped" when it throws; Get2007 and Update2007 test for both of these
            // values.
            string sProcessedPath = string.Empty;
            string OutputFilePathName = string.Empty;
            cFolderUncompress OutputFile = null;
            #endregion
            try
            {
                OutputFile = new cFolderUncompress();
                // For a file named Book1.xlsx, the folder is Book1 directly under
                // Path.GetTempPath(), which ends with a separator, so plain concatenation yields a
                // valid path.
                OutputFilePathName = Path.GetTempPath() + Path.GetFileNameWithoutExtension(FilePathName_);
                if (OutputFile.UnCompress(FilePathName_, OutputFilePathName, "*"))
                {
                    sProcessedPath = OutputFilePathName;
                }
            }
            catch (Exception ex)
            {
                sProcessedPath = "Stopped";
                OutputFile = null;
                oLog.WriteLog("Excel.GetProcessed", ex.Message);
                oLog.WriteLog("Offending file: " + FilePathName_);
            }
            finally
            {
                // The uncompressor is released on both the success and the failure path.
                OutputFile = null;
            }
            return sProcessedPath;
        }

        /// <summary>
        /// Read That Information Contained from 2007 only for content
        /// </summary>
        /// <param name="oResult">Result shall be appended to stringBuilder instance</param>
        private bool Read2007Information(StringBuilder oResult)
        {
            #region Return Values
            // Stays true unless the read throws; a stop returns false directly from inside the
            // loop.
            bool oFunctionReturn = true;
            #endregion
            #region Local Variables
            OutputContentList_ = new ArrayList();
            FileStream DocumentXmlFileInformation = null;
            XmlTextReader DocumentXmlInfo = null;
            #endregion
            try
            {
                // Only xl\sharedStrings.xml is read, so values stored directly in the worksheet
                // XML, such as numbers, are not part of the result. A workbook without this part
                // returns true with nothing appended.
                if (System.IO.File.Exists(OutputContent_ + @"\xl\sharedStrings.xml"))
                {
                    #region Parse Xml From Document Root Location
                    // Fresh progress state for this read; no total is set in advance, because the
                    // node count is not known until the file has been read.
                    ExcelReadProcessingArgs_ = new cProgressEventArg();
                    ExcelReadProcessingArgs_.Progress = 0;
                    ExcelReadProcessingArgs_.StartTime = DateTime.Now;
                    ExcelReadProcessingArgs_.Path = Path.GetDirectoryName(FilePathName_);
                    ExcelReadProcessingArgs_.FileName = Path.GetFileName(FilePathName_);

                    DocumentXmlFileInformation = new System.IO.FileStream(OutputContent_ + @"\xl\sharedStrings.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    DocumentXmlInfo = new XmlTextReader(DocumentXmlFileInformation);
                    // With no resolver, external DTDs or entities referenced by the XML are not
                    // fetched while reading.
                    DocumentXmlInfo.XmlResolver = null;
                    // MoveToContent skips the declaration and positions the reader on the root
                    // element, so the first Read moves inside it.
                    DocumentXmlInfo.MoveToContent();
                    while (DocumentXmlInfo.Read())
                    {
                        // A stop closes both readers here and returns false, which Get2007 reports
                        // as "Failure In Processing".
                        if (IsStopped_)
                        {
                            OutputContentList_ = null;
                            DocumentXmlFileInformation.Close();
                            DocumentXmlFileInformation.Dispose();
                            DocumentXmlFileInformation = null;
                            DocumentXmlInfo.Close();
                            DocumentXmlInfo = null;
                            return false;
                        }
                        this.ExcelReadProcessingArgs_.Progress++;
                        // MaxLimit follows Progress at each node, so the two are equal throughout
                        // this read.
                        ExcelReadProcessingArgs_.MaxLimit = ExcelReadProcessingArgs_.Progress;
                        // Every t element found, including each run of a rich-text string,
                        // contributes one line of output; the name is compared in lowercase.
                        if (DocumentXmlInfo.NodeType == System.Xml.XmlNodeType.Element &&
                            DocumentXmlInfo.Name.ToLower() == "t")//Run Element has Text
                        {
                            // ReadElementString returns the element's text and leaves the reader
                            // past its end tag, and the loop's next Read then advances from there.
                            String sInformation = DocumentXmlInfo.ReadElementString();
                            oResult.Append(sInformation+Environment.NewLine);
                        }
                        #region Update the Progress
                        // Events fire on the first node and on every hundredth, since no
                        // percentage can be computed without a total.
                        if (ExcelReadProcessingArgs_.Progress == 1 ||
                            ExcelReadProcessingArgs_.Progress % 100 == 0)
                        {
                            if (ExcelReadProgress != null)
                            {
                                ExcelReadProgress(this.ExcelReadProcessingArgs_);
                            }

                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception oEx)
            {
                // The error is logged with the file name, and false makes Get2007 return "Failure
                // In Processing".
                OutputContentList_ = null;
                oLog.WriteLog("Read2007Information", oEx.Message);
                oLog.WriteLog("Offending File: " + FilePathName_);
                oFunctionReturn = false;
            }
            finally
            {
                // Both readers are closed here on normal completion and on error; the stop path
                // has already closed them and set them to null.
                if (DocumentXmlFileInformation != null)
                {
                    DocumentXmlFileInformation.Close();
                    DocumentXmlFileInformation.Dispose();
                    DocumentXmlFileInformation = null;
                }
                if (DocumentXmlInfo != null)
                {
                    DocumentXmlInfo.Close();
                    DocumentXmlInfo = null;
                }
            }
            return oFunctionReturn;
        }
        /// <summary>
        /// Empties and drops the word list, progress state and content list, and drops the logger.
        /// After this, the olstContentFound getter hands out a new empty list.
        /// </summary>
        public void Dispose()
        {
            if (olstContentFound_ != null)
            {
                olstContentFound_.Clear();
                olstContentFound_ = null;
            }
            if(ExcelReadProcessingArgs_!=null)
            {
                ExcelReadProcessingArgs_=null;
            }
            if (OutputContentList_ != null)
            {
                OutputContentList_.Clear();
                OutputContentList_ = null;
            }
            if (oLog != null)
            {
                oLog = null;
            }

        }
    }
}
