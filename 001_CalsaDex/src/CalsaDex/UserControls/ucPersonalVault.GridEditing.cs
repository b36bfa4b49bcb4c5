/*
 * Checks and limits the values typed into the PvGvDetails grid, and sets the look of its
 * image-button cells. RowsValidate walks every row and looks up each row's category in the
 * cPersonalInformationType table. It then runs either a category validator or a
 * length-and-character rule picked from the row's type text, and stops at the first row that
 * fails. Key filtering works as a chain: CellBeginEdit attaches the EditingControlShowing handler
 * for columns 3 and 4, that handler attaches Control_KeyPress to the editing control, and
 * CellEndEdit detaches the first handler again. The mouse handlers and CellValueChanged push
 * PushButtonState values into image-button cells, and the two static lookup maps are built on
 * first use and then shared by every instance of the control.
 */
namespace CalsaDex.UserControls {
    using ElreTia;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    using CalsaDex.lang;
    using System.Runtime.CompilerServices;
    
    
    public partial class ucPersonalVault : System.Windows.Forms.UserControl {
        
        /// <summary>
        /// Maps a row's cell 5 text to a rule index from 0 to 9 used by RowsValidate. It stays null
        /// until the first row that needs it and is then built once and reused, because it is
        /// static.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int> validationTypeMap;
        
        /// <summary>
        /// Maps the current row's cell 2 text to an index from 0 to 14, which picks a MaxLength and
        /// a key filter in Control_KeyPress. It is built on first use in the same way as
        /// validationTypeMap.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int> editTypeMap;
        
        /// <summary>
        /// Returns false as soon as one row fails, after that row's check has shown its message. It
        /// returns true when every row passes or when an exception escapes the row loop. Each row
        /// goes through up to three stages: a category lookup by the numeric id in cell 5, a
        /// category validator where one exists, then a rule chosen by the type text, with a
        /// 200-character generic rule as the last fallback. An empty value in cell 3 leaves isValid
        /// false, so a blank row returns false with no message.
        /// </summary>
        public bool RowsValidate() {
            try {
                // The enumerator is declared outside the inner try so the finally block can reach
                // it and dispose it, whether the loop ends normally, through the early return, or
                // through an exception.
                System.Collections.IEnumerator rowEnumerator = default(System.Collections.IEnumerator);
                try {
                    for (rowEnumerator = ((System.Collections.IEnumerable)this.PvGvDetails.Rows).GetEnumerator(); rowEnumerator.MoveNext(); ) {
                        System.Windows.Forms.DataGridViewRow PvRow = ((System.Windows.Forms.DataGridViewRow)(rowEnumerator.Current));
                        // typeIdText and typeId keep their defaults of empty and -1 when no
                        // language settings are loaded. The table filter below is then built with
                        // -1, and the empty text reaches the type-map lookup.
                        string typeIdText = string.Empty;
                        int typeId = -1;
                        // Cell 3 holds the value being checked. A null cell value makes ToString
                        // throw, and the outer catch then ends the method with true.
                        string valueText = PvRow.Cells[3].Value.ToString();
                        ePersonalInformationCategory category = ePersonalInformationCategory.enumOther;
                        cPersonalInformationType infoType = new cPersonalInformationType();
                        if ((cGlobalSettings.oScanSettings.CurrentLangSettings != null)) {
                            string langAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                            // Both branches of this language test read cell 5 and convert it to an
                            // int in the same way, so the current language does not change the
                            // result. Convert.ToInt32 throws on text that is not a number, which
                            // also ends the method with true.
                            if ((langAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1204842984 ^ -1204836548))) {
                                typeIdText = PvRow.Cells[5].Value.ToString();
                                typeId = System.Convert.ToInt32(typeIdText);
                            }
                            else {
                                typeIdText = PvRow.Cells[5].Value.ToString();
                                typeId = System.Convert.ToInt32(typeIdText);
                            }
                        }
                        // A new cPersonalInformationType is created and loaded for each row, and
                        // its PersonalInformationTypeTable is read only after Load has run.
                        infoType.Load();
                        if ((infoType.PersonalInformationTypeTable != null)) {
                            // The filter is a fixed expression prefix followed by the numeric id.
                            // When rows match, column 2 of the first match is converted to an int
                            // and cast to ePersonalInformationCategory. With no match, the
                            // category stays enumOther.
                            System.Data.DataRow[] typeRows = infoType.PersonalInformationTypeTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(579152714 + 221733856 ^ 800895324) + typeId);
                            if ((typeRows != null)) {
                                if ((typeRows.Length > 0)) {
                                    category = ((ePersonalInformationCategory)(System.Convert.ToInt32(typeRows[0].ItemArray[2])));
                                }
                            }
                        }
                        // isValid starts false so that any path that assigns nothing fails the
                        // row; the empty-value path is one such case.
                        bool isValid = false;
                        string inputValue;
                        inputValue = valueText;
                        if (((valueText != null) 
                                    && (valueText != ""))) {
                            // isChecked records whether a rule has already decided the row.
                            // enumOther and any category the switch does not list clear it, so the
                            // type-map and generic rules run instead.
                            bool isChecked = true;
                            ePersonalInformationCategory selectedCategory = category;
                            switch (selectedCategory) {
                                case ePersonalInformationCategory.enumSocialSecurityNo:
                                    // Each category validator receives m_oDialogResult by ref, so the
                                    // dialog result it records stays on the control after this row
                                    // is done.
                                    isValid = this.IsValidSSN(inputValue, ref this.m_oDialogResult, this.ParentForm);
                                    break;
                                case ePersonalInformationCategory.enumCreditCard:
                                    isValid = this.IsValidCreditCard(inputValue, ref this.m_oDialogResult, this.ParentForm);
                                    break;
                                case ePersonalInformationCategory.enumTelephoneNo:
                                    // Unlike the SSN and credit card validators, the telephone and
                                    // date checks are not given the parent form.
                                    isValid = m_oUtility.IsValidTelephoneNo(inputValue, ref this.m_oDialogResult);
                                    break;
                                case ePersonalInformationCategory.enumDate:
                                    // isValidDate receives inputValue by ref. isChecked stays true
                                    // for dates, so nothing later in this row reads inputValue
                                    // again.
                                    isValid = isValidDate(ref inputValue, ref this.m_oDialogResult);
                                    break;
                                case ePersonalInformationCategory.enumOther:
                                    isChecked = false;
                                    break;
                                case ePersonalInformationCategory.enumPassword:
                                    // A non-empty password value passes with no content test at
                                    // all.
                                    isValid = true;
                                    break;
                                default:
                                    isChecked = false;
                                    break;
                            }
                            if ((isChecked == false)) {
                                // The map is keyed by the raw text of cell 5, not by the parsed id
                                // or by the category found above.
                                string typeKey = typeIdText;
                                if ((typeKey != null)) {
                                    int labelIndex;
                                    if ((validationTypeMap == null)) {
                                        // The capacity of 10 matches the ten entries added. The
                                        // map is stored in the static field only after every Add
                                        // has succeeded, so a partly filled map is never kept.
                                        System.Collections.Generic.Dictionary<string, int> typeMap = new System.Collections.Generic.Dictionary<string, int>(10);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616450281), 0);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156934996), 1);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957139912), 2);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511969026), 3);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735560204 ^ -735545536), 4);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917814980 ^ 917828700), 5);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593880461 ^ 1593894189), 6);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220731477 ^ -220746479), 7);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688371683 ^ -1688390443), 8);
                                        typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312633127 ^ 1312652279), 9);
                                        validationTypeMap = typeMap;
                                    }
                                    // A type text that is not in the map leaves isChecked false,
                                    // so the row falls through to the generic 200-character rule.
                                    if (validationTypeMap.TryGetValue(typeKey, out labelIndex)) {
                                        isChecked = true;
                                        switch (labelIndex) {
                                            case 0:
                                            case 1:
                                                // Indexes 0 and 1 allow at most 50 characters, and
                                                // ValidateAlpNumeric must accept the value. For example, a
                                                // 51-character value fails on length before the
                                                // character test runs.
                                                if ((inputValue.Length > 50)) {
                                                    // The message is the type text, then a fixed
                                                    // separator, then a localized resource string. It is
                                                    // shown with the product name as title and the
                                                    // parent form as owner, and it gives the user no
                                                    // choice to make.
                                                    cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593887613) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213667919))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                    isValid = false;
                                                }
                                                else {
                                                    if ((cUtility.ValidateAlpNumeric(inputValue) == false)) {
                                                        cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1798506936 + 1416528240 ^ -381986328) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772389172))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                        isValid = false;
                                                    }
                                                    else {
                                                        isValid = true;
                                                    }
                                                }
                                                break;
                                            case 2:
                                            case 3:
                                            case 4:
                                                // Indexes 2 to 4 allow at most 50 characters. Here
                                                // the value fails when HasSpecialChar returns true,
                                                // which is the reverse polarity of the 0/1 test.
                                                if ((inputValue.Length > 50)) {
                                                    cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495423093) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616448631))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                    isValid = false;
                                                }
                                                else {
                                                    if ((cGlobal.HasSpecialChar(inputValue) == true)) {
                                                        cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148829410) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827302886))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                        isValid = false;
                                                    }
                                                    else {
                                                        isValid = true;
                                                    }
                                                }
                                                break;
                                            case 5:
                                                // Index 5 has the tightest limit, 20 characters, and
                                                // uses the same ValidateAlpNumeric test as indexes 0
                                                // and 1. For example, a 21-character value fails on
                                                // length, while a 20-character value goes on to the
                                                // character test.
                                                if ((inputValue.Length > 20)) {
                                                    cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166799850) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929686323))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                    isValid = false;
                                                }
                                                else {
                                                    if ((cUtility.ValidateAlpNumeric(inputValue) == false)) {
                                                        cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266012927) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604572364))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                        isValid = false;
                                                    }
                                                    else {
                                                        isValid = true;
                                                    }
                                                }
                                                break;
                                            case 6:
                                                // Index 6 allows at most 100 characters and runs
                                                // three tests in order: length, then HasSpecialChar
                                                // must be false, then HasNoDigit must be true. Only
                                                // this branch shows an OK/Cancel question with no
                                                // owner form, and it stores the result in
                                                // m_oDialogResult. The row is still marked invalid
                                                // whatever the user picks.
                                                if ((inputValue.Length > 100)) {
                                                    this.m_oDialogResult = cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827438918) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271892720))), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
                                                    isValid = false;
                                                }
                                                else {
                                                    // The special-character test runs only after the
                                                    // 100-character limit has passed, so each failing
                                                    // row raises only one question.
                                                    if ((cGlobal.HasSpecialChar(inputValue) == true)) {
                                                        this.m_oDialogResult = cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813917775) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623790979))), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
                                                        isValid = false;
                                                    }
                                                    else {
                                                        // This last test is reached only when the length and
                                                        // special-character tests have both passed. A value
                                                        // fails here when HasNoDigit returns false.
                                                        if ((cGlobal.HasNoDigit(inputValue) == false)) {
                                                            this.m_oDialogResult = cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710860137) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418980083))), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
                                                            isValid = false;
                                                        }
                                                        else {
                                                            isValid = true;
                                                        }
                                                    }
                                                }
                                                break;
                                            case 7:
                                                // Indexes 7 and 8 share the index 6 limit of 100
                                                // characters but use only the HasSpecialChar test, with
                                                // an informational OK box.
                                                if ((inputValue.Length > 100)) {
                                                    cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1301403935 - -1158032033 ^ -143360046) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1200797821 ^ 1200814397))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                    isValid = false;
                                                }
                                                else {
                                                    if ((cGlobal.HasSpecialChar(inputValue) == true)) {
                                                        cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830246938) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(788179915 + 964235362 ^ 1752432011))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                        isValid = false;
                                                    }
                                                    else {
                                                        isValid = true;
                                                    }
                                                }
                                                break;
                                            case 8:
                                                // Index 8 repeats the index 7 rule exactly; only its
                                                // message strings differ.
                                                if ((inputValue.Length > 100)) {
                                                    cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002472339) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902775181))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                    isValid = false;
                                                }
                                                else {
                                                    if ((cGlobal.HasSpecialChar(inputValue) == true)) {
                                                        cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271888384) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253335519))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                                        isValid = false;
                                                    }
                                                    else {
                                                        isValid = true;
                                                    }
                                                }
                                                break;
                                            case 9:
                                                // Index 9 is in the map but decides nothing. Its
                                                // values go to the generic rule below, the same as
                                                // unmapped types.
                                                isChecked = false;
                                                break;
                                        }
                                    }
                                }
                                // This is the generic rule for anything not decided above: at most
                                // 200 characters, and HasSpecialChar must be false.
                                if ((isChecked == false)) {
                                    // For example, a 201-character value fails here, while a
                                    // 200-character value moves on to the special-character test.
                                    if ((inputValue.Length > 200)) {
                                        cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75605705) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413490063))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                        isValid = false;
                                    }
                                    else {
                                        if ((cGlobal.HasSpecialChar(inputValue) == true)) {
                                            cMessageBox.Show(typeIdText + (cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993266632) + cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266007305))), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);
                                            isValid = false;
                                        }
                                        else {
                                            isValid = true;
                                        }
                                    }
                                }
                            }
                        }
                        // The first failing row ends the scan, so later rows are not checked and
                        // show no messages.
                        if ((isValid == false)) {
                            return false;
                        }
                    }
                }
                finally {
                    // The enumerator is disposed only if it implements IDisposable, which is what
                    // a foreach loop would do.
                    System.IDisposable disposable = (rowEnumerator as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
            }
            catch (System.Exception ) {
            }
            // Reached both when every row passed and when an exception was caught above.
            return true;
        }
        
        /// <summary>
        /// Only edits in columns 3 and 4 of a data row attach the EditingControlShowing handler;
        /// row -1, the header, is skipped. CellBeginEdit runs before the grid shows the editing
        /// control, so a subscription made here still receives the EditingControlShowing event for
        /// this edit.
        /// </summary>
        private void PvGvDetails_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e) {
            try {
                if ((e.RowIndex != (-1))) {
                    if (((e.ColumnIndex == 3) 
                                || (e.ColumnIndex == 4))) {
                        this.PvGvDetails.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.PvGvDetails_EditingControlShowing);
                    }
                }
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Detaching on every end of an edit, in any column, undoes the subscription made in
        /// CellBeginEdit. Removing a handler that is not attached has no effect, so edits in other
        /// columns are harmless here.
        /// </summary>
        private void PvGvDetails_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                this.PvGvDetails.EditingControlShowing -= new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.PvGvDetails_EditingControlShowing);
            }
            catch {
            }
        }
        
        /// <summary>
        /// Hooks key handling onto the control the grid is about to show. Control_KeyPress reads
        /// the grid's current row, so the limits it applies follow whichever row is being edited.
        /// </summary>
        private void PvGvDetails_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e) {
            e.Control.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
        }
        
        /// <summary>
        /// Runs for each key typed in the editing control. It sets MaxLength on the text box from
        /// the current row's cell 2 text and, for some types, cancels the key by setting Handled.
        /// Character codes 8, 3 and 22 (Backspace, Ctrl+C and Ctrl+V) skip all of this, so those
        /// keys are never blocked and do not change MaxLength.
        /// </summary>
        private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            try {
                if (((e.KeyChar != 8) 
                            && ((e.KeyChar != 3) 
                            && (e.KeyChar != 22)))) {
                    // The runtime type name of the sender is compared with a fixed string before
                    // the cast, so a control of any other type skips both the cast and the limits.
                    if ((sender.GetType().Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364686978))) {
                        System.Windows.Forms.DataGridViewTextBoxEditingControl tb = ((System.Windows.Forms.DataGridViewTextBoxEditingControl)(sender));
                        // Cell 2 of the current row selects the limits. When that cell is null
                        // nothing is set, and the text box keeps whatever MaxLength it already
                        // had.
                        if ((this.PvGvDetails.CurrentRow.Cells[2].Value != null)) {
                            string pvType;
                            pvType = this.PvGvDetails.CurrentRow.Cells[2].Value.ToString();
                            string typeKey = pvType;
                            if ((typeKey != null)) {
                                int typeIndex;
                                if ((editTypeMap == null)) {
                                    // Built once with capacity 15 for its fifteen entries, and
                                    // stored in the static field only after all of them are added.
                                    System.Collections.Generic.Dictionary<string, int> typeMap = new System.Collections.Generic.Dictionary<string, int>(15);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964333401), 0);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24543035), 1);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917884042), 2);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672595948), 3);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575038863), 4);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291506009), 5);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902774369), 6);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149991312), 7);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786389711), 8);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917818224), 9);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163669032), 10);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052045693), 11);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623812805), 12);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052045649), 13);
                                    typeMap.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970221928), 14);
                                    editTypeMap = typeMap;
                                }
                                // Mapped types get a MaxLength between 12 and 200 characters. For
                                // example, index 8 allows 12 characters, index 11 allows 75, and
                                // index 14 allows 200.
                                if (editTypeMap.TryGetValue(typeKey, out typeIndex)) {
                                    switch (typeIndex) {
                                        case 0:
                                            // MaxLength is set while a key is being handled, so
                                            // the limit is in place from the first non-exempt key
                                            // of each edit onward.
                                            tb.MaxLength = 20;
                                            break;
                                        case 1:
                                            tb.MaxLength = 100;
                                            break;
                                        case 2:
                                            tb.MaxLength = 20;
                                            break;
                                        case 3:
                                            tb.MaxLength = 50;
                                            // For indexes 3 and 4, a key is rejected when
                                            // IsSpecialCharKey returns true.
                                            if ((cGlobal.IsSpecialCharKey(e.KeyChar) == true)) {
                                                e.Handled = true;
                                            }
                                            break;
                                        case 4:
                                            tb.MaxLength = 100;
                                            if ((cGlobal.IsSpecialCharKey(e.KeyChar) == true)) {
                                                e.Handled = true;
                                            }
                                            break;
                                        case 5:
                                        case 6:
                                            tb.MaxLength = 50;
                                            // For indexes 5 to 7, a key is rejected unless
                                            // IsNumberKey returns true, so this test lists the
                                            // allowed keys rather than the forbidden ones.
                                            if ((cGlobal.IsNumberKey(e.KeyChar) == false)) {
                                                e.Handled = true;
                                            }
                                            break;
                                        case 7:
                                            tb.MaxLength = 20;
                                            if ((cGlobal.IsNumberKey(e.KeyChar) == false)) {
                                                e.Handled = true;
                                            }
                                            break;
                                        case 8:
                                            // Index 8 has the smallest limit, 12 characters, and
                                            // no key filter.
                                            tb.MaxLength = 12;
                                            break;
                                        case 9:
                                        case 10:
                                            tb.MaxLength = 50;
                                            break;
                                        case 11:
                                            tb.MaxLength = 75;
                                            break;
                                        case 12:
                                        case 13:
                                            tb.MaxLength = 100;
                                            break;
                                        case 14:
                                            tb.MaxLength = 200;
                                            break;
                                    }
                                }
                                else {
                                    // A type text that is not in the map gets the 200-character
                                    // default, which matches the generic length limit in
                                    // RowsValidate.
                                    tb.MaxLength = 200;
                                }
                            }
                            else {
                                tb.MaxLength = 200;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// When the column with a specific fixed name changes, named image-button cells in the same
        /// row are disabled if the new value is null and enabled otherwise. Enabled is set as well
        /// as ButtonState, because DoCellHover changes only enabled cells and so leaves the
        /// Disabled look in place.
        /// </summary>
        private void PvGvDetails_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                if ((this.PvGvDetails.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942044553))) {
                    if ((this.PvGvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)) {
                        ((DataGridViewImageButtonAddCell)(this.PvGvDetails.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546407306)])).Enabled = false;
                        ((DataGridViewImageButtonAddCell)(this.PvGvDetails.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986144694)])).ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
                    }
                    else {
                        ((DataGridViewImageButtonAddCell)(this.PvGvDetails.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(~710865720 ^ (-710853125)))])).Enabled = true;
                        ((DataGridViewImageButtonAddCell)(this.PvGvDetails.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539944494)])).ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
                    }
                    // Invalidate repaints the grid so the new button states show at once.
                    this.PvGvDetails.Invalidate();
                }
            }
            catch (System.Exception ex) {
                // Errors here are logged with the exception message. DoCellHover also logs its
                // errors, while the other handlers in this class drop theirs silently.
                this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651221709), ex.Message);
            }
        }
        
        /// <summary>
        /// The four mouse handlers turn mouse events into button looks: down gives Pressed, enter
        /// gives Hot, and leave and up give Normal. DoCellHover decides which cells these states
        /// reach.
        /// </summary>
        private void PvGvDetails_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e) {
            try {
                DoCellHover(this.PvGvDetails, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Pressed);
            }
            catch (System.Exception ) {
            }
        }
        
        private void PvGvDetails_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                DoCellHover(this.PvGvDetails, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Hot);
            }
            catch (System.Exception ) {
            }
        }
        
        private void PvGvDetails_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                DoCellHover(this.PvGvDetails, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            }
            catch (System.Exception ) {
            }
        }
        
        private void PvGvDetails_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e) {
            try {
                DoCellHover(this.PvGvDetails, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Acts only on a real cell, with row and column above -1, in a column whose exact type is
        /// DataGridViewImageButtonAddColumn; GetType().Equals does not match subclasses. A disabled
        /// cell keeps its state, so hovering or pressing never undoes the Disabled look set in
        /// CellValueChanged.
        /// </summary>
        private void DoCellHover(System.Windows.Forms.DataGridView objgrid, int RowIndex, int ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState HoverState) {
            try {
                if ((((RowIndex > -1) 
                            && (ColumnIndex > -1)) 
                            && (this.PvGvDetails.Columns[ColumnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)) == true))) {
                    // If the cell is not a DataGridViewImageButtonCell, this cast throws and the
                    // catch below logs the message.
                    DataGridViewImageButtonCell objImgButtonCell = ((DataGridViewImageButtonCell)(this.PvGvDetails.Rows[RowIndex].Cells[ColumnIndex]));
                    if ((objImgButtonCell.Enabled == true)) {
                        objImgButtonCell.ButtonState = HoverState;
                    }
                }
            }
            catch (System.Exception ex) {
                this.loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827209522), ex.Message);
            }
        }
    }
}
