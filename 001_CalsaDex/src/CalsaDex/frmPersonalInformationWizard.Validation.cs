/*
 * Checks the personal information entered in the wizard and decides whether it may be accepted. It
 * reads the selected type from the combo box, the value from one text box and, for a new type, the
 * type name from another. It rejects empty values and bad new-type names, then looks up the type's
 * category in the loaded type table to choose a format check. The value is then compared against
 * the addresses already listed in the grid. Only after all of that is a new type saved, and the
 * method returns true only on that last path.
 */
using System;


using System.Data;

using System.Linq;

using System.Windows.Forms;



using System.Data.SQLite;

using ElreTia;

using CalsaDex.lang;


namespace CalsaDex {
	public partial class frmPersonalInformationWizard : Form {
		#region Member Functions

		/// <summary>
		/// Each check that fails returns false at once, so later checks run only when every earlier
		/// one has passed; the result flag stays false until the final step.
		/// </summary>
		private bool ValidatePersonalInformation() {

			bool fResult = false;

			// The type id is column 0 of the DataRowView behind the selected combo item. A
			// SelectedIndex of -1 would make the indexer throw, so a selection must exist before
			// this method is called.
			string nPersonalInformationTypeID = ((DataRowView)this.cmbPersonalInfoSensitive.Items[this.cmbPersonalInfoSensitive.SelectedIndex]).Row.ItemArray[0].ToString();

			// The value is trimmed once here, so every later emptiness test, length limit and
			// duplicate comparison works on the trimmed text; for example "  123 " becomes "123",
			// length 3.
			string nPersonalInformationValue = this.vA6GezCXZUe.Text.Trim();
			//
			string strName = this.dULGe2ywemD.Text.Trim();

			// An empty or whitespace-only value is refused before any type or category work is
			// done.
			if (string.IsNullOrEmpty(Convert.ToString(nPersonalInformationValue))) {
				cMessageBox.Show(cResourceManager.LoadString("msgPersonalInformationValueRequired"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

				return fResult;
			}

			if (string.IsNullOrEmpty(Convert.ToString(nPersonalInformationValue.Trim()))) {
				cMessageBox.Show(cResourceManager.LoadString("msgPersonalInformationValueRequired"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

				return fResult;
			}

			#region Validate Name
			/// Personal Information Type Name
			cPersonalInformationType oPersonalInformationType = new cPersonalInformationType();
			//
			int nPersonalInformationTypeId = Convert.ToInt32(nPersonalInformationTypeID);
			//
			if (this.cmbPersonalInfoSensitive.Text == cGlobalSettings.strNewPersonalInformationType || nPersonalInformationTypeID == cGlobalSettings.strNewPersonalInformationTypeID) {
				#region New Personal Information Data Type
				// The new-type branch is entered when either the combo text or the selected id
				// matches the new-type placeholder, and it requires a non-empty name.
				if (string.IsNullOrEmpty(Convert.ToString(strName))) {
					cMessageBox.Show(cResourceManager.LoadString("msgPersonalInformationTypeRequired"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
					#region Invalid Name
					return fResult;
					#endregion
				}

				if (string.IsNullOrEmpty(Convert.ToString(strName.Trim()))) {
					cMessageBox.Show(cResourceManager.LoadString("msgPersonalInformationTypeRequired"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
					#region Invalid Name
					return fResult;
					#endregion
				}

				// The comparison lowercases the name first, so "Other", "OTHER" and "other" are
				// all refused.
				if (strName.ToLower() == "other") {
					cMessageBox.Show(cResourceManager.LoadString("lblPersonalInformationReservedKeywordsMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

					return fResult;
				}

				#region Check if name already exists
				// GetPersonalInformationTypeId is compared against -1 as the "not found" value;
				// any other id means the name is already taken, and the name is refused.
				if (oPersonalInformationType.GetPersonalInformationTypeId(strName) != -1) {
					if (!string.IsNullOrEmpty(Convert.ToString(strName))) {
						#region check reserved keywords
						// The wording of the refusal depends on the current language: a
						// non-English setting gets a message built from two label strings plus the
						// reserved-keyword text, while English or missing language settings get
						// the general reserved-keyword message.
						if (cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
							string strLanguageCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
							//
							if (strLanguageCode != "en") {
								cMessageBox.Show(cResourceManager.LoadString("lblPIIRegularExpressionEmail") + ", " +
								cResourceManager.LoadString("lblPIIRegularExpressionUsername") + " " + cResourceManager.LoadString("msgIsAReservedKeyword"),
							cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							}
							else {
								cMessageBox.Show(cResourceManager.LoadString("lblPersonalInformationReservedKeywordsMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							}
						}
						else {
							cMessageBox.Show(cResourceManager.LoadString("lblPersonalInformationReservedKeywordsMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
						}
						#endregion
					}

					return fResult;
				}
				#endregion

				// These reserved words are checked after the existing-name test, so a name that
				// both exists and is reserved gets the message from the existing-name path
				// instead.
				if (strName.ToLower() == "name" || strName.ToLower() == "password") {
					cMessageBox.Show(cResourceManager.LoadString("lblPersonalInformationReservedKeywordsMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

					return fResult;
				}
				#endregion
			}
			#endregion
			#region Validate Value
			#region Personal Information Data category type
			/// Standard or 'A Special' category types
			ePersonalInformationCategory theCategoryType = ePersonalInformationCategory.enumOther;
			//
			if (cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
				// The category stays enumOther when the lookup is skipped, when the table is null,
				// or when no row matches. For a non-English language the lookup is skipped when
				// the id is the new-type id; in every other case it is skipped when the combo text
				// is the new-type text.
				string strLanguageCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
				//
				if (strLanguageCode != "en") {
					if (nPersonalInformationTypeID != cGlobalSettings.strNewPersonalInformationTypeID) {
						oPersonalInformationType.Load();
						//
						if (oPersonalInformationType.PersonalInformationTypeTable != null) {
							// The filter is the configured prefix joined to the numeric id, for
							// example the prefix followed by 7. Column 2 of the first matching row
							// holds the category number, which is cast to the enum.
							DataRow[] dataRows = oPersonalInformationType.PersonalInformationTypeTable.Select(cGlobalSettings.nPersonalInformationTypeNoId + nPersonalInformationTypeId);
							//
							if (dataRows != null) {
								if (dataRows.Length > 0) {
									theCategoryType = (ePersonalInformationCategory)Convert.ToInt32(dataRows[0].ItemArray[2]);
								}
							}
						}
					}
				}
				else {
					// This branch repeats the table lookup above but decides whether to skip it by
					// the combo text rather than by the id.
					if (this.cmbPersonalInfoSensitive.Text != cGlobalSettings.strNewPersonalInformationType) {
						oPersonalInformationType.Load();
						//
						if (oPersonalInformationType.PersonalInformationTypeTable != null) {
							DataRow[] dataRows = oPersonalInformationType.PersonalInformationTypeTable.Select(cGlobalSettings.nPersonalInformationTypeNoId + nPersonalInformationTypeId);
							//
							if (dataRows != null) {
								if (dataRows.Length > 0) {
									theCategoryType = (ePersonalInformationCategory)Convert.ToInt32(dataRows[0].ItemArray[2]);
								}
							}
						}
					}
				}
			}
			else {
				// With no language settings at all, the same text-based rule as the English branch
				// decides whether to look up the category.
				if (this.cmbPersonalInfoSensitive.Text != cGlobalSettings.strNewPersonalInformationType) {
					oPersonalInformationType.Load();
					//
					if (oPersonalInformationType.PersonalInformationTypeTable != null) {
						DataRow[] dataRows = oPersonalInformationType.PersonalInformationTypeTable.Select(cGlobalSettings.nPersonalInformationTypeNoId + nPersonalInformationTypeId);
						//
						if (dataRows != null) {
							if (dataRows.Length > 0) {
								theCategoryType = (ePersonalInformationCategory)Convert.ToInt32(dataRows[0].ItemArray[2]);
							}
						}
					}
				}
			}
			// Clear Resources
			oPersonalInformationType = null;
			#endregion
			//
			bool fValid = false;
			//
			cUtility oUtility = new cUtility(this);
			//
			DialogResult dlgResult = DialogResult.None;
			//
			switch (theCategoryType) {
				// Four categories go to cUtility validators, which set dlgResult through a ref
				// parameter. A result of Cancel makes the method return false later, whatever
				// fValid is.
				case ePersonalInformationCategory.enumSocialSecurityNo:
					fValid = oUtility.IsValidSSN(nPersonalInformationValue, ref dlgResult, this);

					break;
				case ePersonalInformationCategory.enumCreditCard:
					fValid = oUtility.IsValidCreditCard(nPersonalInformationValue, ref dlgResult, this);

					break;
				case ePersonalInformationCategory.enumTelephoneNo:
					fValid = oUtility.IsValidTelephoneNo(nPersonalInformationValue, ref dlgResult);

					break;
				case ePersonalInformationCategory.enumDate:
					// IsValidDate takes the value by ref and may rewrite it; the rewritten text is
					// copied back into the text box once validation succeeds.
					fValid = oUtility.IsValidDate(ref nPersonalInformationValue, ref dlgResult);

					break;
				default:

					// All other categories are matched on the combo's display text, trimmed and
					// lowercased. Each case enforces a length cap and then a character test; for
					// example "Email" becomes "email", and a 51-character value is refused as too
					// long.
					switch (this.cmbPersonalInfoSensitive.Text.Trim().ToLower()) {
						case "email":
						case "emails":
							if (nPersonalInformationValue.Length > 50) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (!cUtility.ValidateEmailAddress(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
						// A username is capped at 20 characters and must also pass the same
						// email-address check used for emails.
						case "username":
							if (nPersonalInformationValue.Length > 20) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (!cUtility.ValidateEmailAddress(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
						case "business telephone":
						case "home telephone":
						case "other telephone":
							// The three telephone labels share one rule: at most 50 characters and
							// no special characters.
							if (nPersonalInformationValue.Length > 50) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (cGlobal.HasSpecialChar(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
						case "birth date":
							if (nPersonalInformationValue.Length > 100) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (cGlobal.HasSpecialChar(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
						// Card text must pass the special-character test and must also contain at
						// least one digit, so a value with no digits is refused even if it is
						// short enough.
						case "credit/debit card":
							if (nPersonalInformationValue.Length > 100) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (cGlobal.HasSpecialChar(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									if (cGlobal.HasNoDigit(nPersonalInformationValue)) {
										cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

										fValid = false;
									}
									else {
										fValid = true;
									}
								}
							}

							break;
						case "dates":
							// The plain "dates" label allows at most 12 characters, which is much
							// tighter than the 100 allowed for "birth date".
							if (nPersonalInformationValue.Length > 12) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (cGlobal.HasSpecialChar(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
						// This label only has a 75-character cap, with no character test.
						case "bank acct p":
							if (nPersonalInformationValue.Length > 75) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								fValid = true;
							}

							break;
						case "bank acct frb n":
							if (nPersonalInformationValue.Length > 100) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (cGlobal.HasSpecialChar(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
						case "distrib acct n":
						// "distrib acct n" and every unlisted label share the widest rule: up to
						// 200 characters with no special characters.
						default:
							if (nPersonalInformationValue.Length > 200) {
								cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("msgTemplateField"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

								fValid = false;
							}
							else {
								if (cGlobal.HasSpecialChar(nPersonalInformationValue)) {
									cMessageBox.Show(this.cmbPersonalInfoSensitive.Text + " " + cResourceManager.LoadString("lblIsNotValid"),
								cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

									fValid = false;
								}
								else {
									fValid = true;
								}
							}

							break;
					}

					break;
			}
			#endregion
			//
			if (dlgResult == DialogResult.Cancel) {
				#region Fatal Error
				// A Cancel returned by a cUtility validator ends validation here, before the
				// value's validity is even considered.
				return fResult;
				#endregion
			}
			else {
				if (!fValid) {
					#region Invalid Personal Information Data category type
					return fResult;
					#endregion
				}
				else {
					#region Make adjustments if we are dealing with Dates
					// Only the date category writes the value back, because IsValidDate is the
					// only validator that can change it.
					if (theCategoryType == ePersonalInformationCategory.enumDate) {
						this.vA6GezCXZUe.Text = nPersonalInformationValue;
					}
					#endregion
					#region Validate Address
					#region Personal Information Vault
					/// Personal Information Vault
					cPersonalInformationVault oPersonalInformationVault = new cPersonalInformationVault();
					//
					/// Get the Primary Key for the selected Master Vault
					DataRow[] MasterVaultDataRows = null;
					//
					int nMasterId = oPersonalInformationVault.GetMasterIdFromName(this.txtPersonalInfoName.Text.Trim());
					//
					/// Look in the grid
					bool fHasAlreadyAdded = false;
					//
					foreach (DataGridViewRow theRow in this.dgPersonalInformationKeywords.Rows) {
						//
						string strAddress = string.Empty;
						//
						if (theRow.Cells[3].ReadOnly) {
							// When column 3 of a grid row is read-only, the existing address is
							// taken from column 2; otherwise it is taken from column 3.
							strAddress = Convert.ToString(theRow.Cells[2].Value);
						}
						else {
							strAddress = Convert.ToString(theRow.Cells[3].Value);
						}
						//
						if (strAddress != null) {
							// The comparison ignores case, so "ABC" matches "abc". The loop does
							// not stop at a match, so every row is scanned.
							if (strAddress.ToLower() == nPersonalInformationValue.ToLower()) {
								fHasAlreadyAdded = true;
							}
						}
					}
					#endregion

					if (fHasAlreadyAdded) {
						// Whichever button the user presses in this OK/Cancel box, the method
						// returns false.
						cMessageBox.Show(cResourceManager.LoadString("lblPersonalInformation") + " '" + nPersonalInformationValue + "' " + cResourceManager.LoadString("msgHasAlreadyAdded"),
			cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);

						return fResult;
					}
					else {
						#region Save New Personal Information Type
						/// Personal Information Type Name
						if (this.cmbPersonalInfoSensitive.Text == cGlobalSettings.strNewPersonalInformationType || nPersonalInformationTypeID == cGlobalSettings.strNewPersonalInformationTypeID) {
							#region New Personal Information Data Type
							// A new type is saved only after the value has passed every check, so
							// a rejected value never creates a type row.
							cPersonalInformationType pPersonalInformationType = new cPersonalInformationType();

							pPersonalInformationType.Name = strName;

							pPersonalInformationType.Save();

							// After Save, the new type's id is read back by looking up its name.
							nPersonalInformationTypeId = pPersonalInformationType.GetPersonalInformationTypeId(strName);

							// The helper object is disposed once its id has been read, and its
							// reference is then cleared.
							pPersonalInformationType.Dispose();

							pPersonalInformationType = null;
							#endregion
						}

						// This is the only point at which the result becomes true.
						fResult = true;

						return fResult;
						#endregion
					}
					#endregion
				}
			}
		}
		#endregion
	}
}
