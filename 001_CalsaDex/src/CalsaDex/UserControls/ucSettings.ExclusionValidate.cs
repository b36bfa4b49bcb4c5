/*
 * Validates and saves the personal-information exclusion grid, clears the whole stored exclusion
 * list, and saves the excluded-folder grid. RowsValidate walks the gvExclusionlist rows. For each
 * row it reads a category name from column 1 and a value from column 2, checks the value against
 * rules chosen by that name, and stops at the first failure. UpdateExclusionListEx reads the same
 * two columns, maps each name to a type id, and collects new values in one cExclusionList before a
 * single Update call. Each method catches its exceptions and writes them through oLogger instead
 * of rethrowing them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElreTia;
namespace CalsaDex.UserControls
{
	public partial class ucSettings : UserControl
	{
		/// <summary>
		/// Returns true when at least one row has a value and every non-empty value checked passes.
		/// A grid with no rows, or with only empty values, returns false because flag never leaves
		/// its starting value. After a failed check, the user's OK/Cancel answer is usually left in
		/// the validationResult field.
		/// </summary>
		public bool RowsValidate()
		{
			bool result;
			bool flag = false;
			try
			{
				// Rows are checked in grid order. Rows with an empty value are skipped and leave
				// flag as the previous row set it.
				foreach (DataGridViewRow value in this.gvExclusionlist.Rows)
				{
					string text = Convert.ToString(value.Cells[1].Value);
					string text2 = Convert.ToString(value.Cells[2].Value);
					ePersonalInformationCategory category = ePersonalInformationCategory.enumOther;
					cPersonalInformationType cPersonalInformationType = new cPersonalInformationType();
					int personalInformationTypeId = cPersonalInformationType.GetPersonalInformationTypeId(text);
					cPersonalInformationType.Load();
					if (cPersonalInformationType.PersonalInformationTypeTable != null)
					{
						DataRow[] array = cPersonalInformationType.PersonalInformationTypeTable.Select("PersonalInformationTypeId=" + personalInformationTypeId);
						if (array != null && array.Length > 0)
						{
							category = (ePersonalInformationCategory)Convert.ToInt32(array[0].ItemArray[2]);
						}
					}
					DialogResult dialogResult = DialogResult.None;
					// text3 is a working copy. IsValidDate receives it by ref, so the date check
					// may rewrite it without changing text2.
					string text3 = text2;
					if (text2 != null && text2 != "")
					{
						// The category name is matched as an exact, case-sensitive string, and any
						// name not listed here falls to the default rule.
						switch (text)
						{
						case "Credit Card Numbers":
							flag = this.oUtility.IsValidCreditCard(text3, ref validationResult);
							break;
						case "Dates of Birth (DOB)":
							flag = this.oUtility.IsValidDate(ref text3, ref validationResult);
							break;
						case "Social Security Numbers (SSNs)":
							flag = this.oUtility.IsValidSSN(text3, ref validationResult);
							break;
						case "Telephone Numbers":
							flag = this.oUtility.IsValidTelephoneNo(text3, ref validationResult);
							break;
						// First and last names allow 50 characters and must pass IsValidName. A
						// 51-character name fails on length before the name check runs.
						case "First Names":
						case "Last Names":
							// Each failing branch stores the user's OK/Cancel answer in validationResult
							// for the caller; the check itself still fails either way.
							if (text3.Length > 50)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue50CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (!IsValidName(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValuePersonalInfo"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						// Maiden names have the tightest limit, 20 characters, followed by the
						// same IsValidName check. Both of their messages load middle-initial
						// resource strings.
						case "Maiden Names":
							if (text3.Length > 20)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidMiddleInitialValueLength"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (!IsValidName(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidMiddleInitialValue"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						// Middle names allow 100 characters and then run two character checks in
						// turn. A value that fails both shows only the special-character message.
						case "Middle Names":
							if (text3.Length > 100)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue100CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (HasAnInvalidSpecialCharacter(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidMiddleName"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (HasInvalidMiddleInitialChar(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidMiddleInitialChar"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						// These three categories share one rule: at most 50 characters and no
						// invalid special character.
						case "User Defined Value":
						case "IP Address":
						case "Email Addresses":
							if (text3.Length > 50)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue50CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (HasAnInvalidSpecialCharacter(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidUserDefinedValue"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						case "URL/URI":
							if (text3.Length > 100)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue100CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (HasAnInvalidSpecialCharacter(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InValidURLValue"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						// VIN values are checked only for length, up to 75 characters, and no
						// character check follows.
						case "VIN Numbers":
							if (text3.Length > 75)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidVINValue"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						case "Bank Account Numbers":
							if (text3.Length > 100)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue100CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (HasAnInvalidSpecialCharacter(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidBankAccValue"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						// Postal codes share the 200-character limit of unlisted categories but
						// have their own invalid-character message.
						case "Postal Codes":
							if (text3.Length > 200)
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue200CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else if (HasAnInvalidSpecialCharacter(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidPostalCodeValue200"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						default:
							// Unlisted categories allow up to 200 characters. The over-length
							// message here is OK-only and its answer is not stored, so validationResult
							// keeps whatever an earlier row left in it.
							if (text3.Length > 200)
							{
								cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidValue200CharLimit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
								flag = false;
							}
							else if (HasAnInvalidSpecialCharacter(text3))
							{
								this.validationResult = cMessageBox.Show(text + "\n\n" + lang.cResourceManager.LoadString("InvalidRegEx"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
								flag = false;
							}
							else
							{
								flag = true;
							}
							break;
						}
						// The first failing row ends the loop. Only one message appears per call,
						// and later rows stay unchecked.
						if (!flag)
						{
							break;
						}
					}
				}
				if (!flag)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				this.oLogger.WriteLog("ComboBoxMiddleMaiden_SelectedIndexChanged", ex.Message);
				// If anything throws, the method returns flag as it stood. That may be true from
				// an earlier row even though the current row was never finished.
				result = flag;
			}
			return result;
		}
		/// <summary>
		/// Returns the result of cExclusionList.Update, or false if an exception is caught before
		/// that result is assigned.
		/// </summary>
		private bool UpdateExclusionListEx()
		{
			bool result = false;
			try
			{
				bool flag = true;
				cPersonalInformationType cPersonalInformationType = new cPersonalInformationType();
				cPersonalInformationType.Load(true);
				cExclusionList cExclusionList = new cExclusionList();
				foreach (DataGridViewRow value in this.gvExclusionlist.Rows)
				{
					// -1 marks a row whose column 1 is empty, and such a row is never added.
					int num = -1;
					string text = Convert.ToString(value.Cells[2].Value);
					if (value.Cells[1].Value != null)
					{
						num = cPersonalInformationType.GetPersonalInformationTypeId(value.Cells[1].Value.ToString());
					}
					// Only rows whose column-3 cell has DeleteState set are considered; every
					// other row is ignored.
					if (((DataGridViewImageButtonAddCell)value.Cells[3]).DeleteState)
					{
						if (text != null && text != "" && num != -1)
						{
							// IsValueExist is given the value alone, so a value already present is
							// skipped whatever its type.
							if (!cExclusionList.IsValueExist(text))
							{
								cExclusionList.AddValues(num, text);
							}
						}
						else if (((DataGridViewImageButtonAddCell)value.Cells[0]).Enabled)
						{
							// A considered row missing its value or type counts as incomplete only
							// when its column-0 cell is enabled. flag then triggers the notice
							// after saving.
							flag = false;
						}
					}
				}
				// Update runs even when some rows were incomplete, so the complete rows are still
				// saved before the notice appears.
				result = cExclusionList.Update();
				if (!flag)
				{
					cMessageBox.Show(lang.cResourceManager.LoadString("ExclIDEmptyCheckin"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
				}
				cExclusionList = null;
				cPersonalInformationType = null;
			}
			catch (Exception ex)
			{
				this.oLogger.WriteLog("UpdateExclusionListEx", ex.Message);
			}
			return result;
		}
		/// <summary>
		/// Asks for Yes/No confirmation. On Yes the stored list is cleared first, then
		/// ResetUserListControls runs and the grid rows are removed. An exception in ClearAll
		/// therefore leaves the grid as it was and is only logged.
		/// </summary>
		private void BtnClearValues_Click(object sender, EventArgs e)
		{
			try
			{
				if (cMessageBox.Show(lang.cResourceManager.LoadString("ConfirmDeleteAllExcludedID"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.Yes)
				{
					cExclusionList cExclusionList = new cExclusionList();
					cExclusionList.ClearAll();
					cExclusionList = null;
					this.ResetUserListControls();
					this.gvExclusionlist.Rows.Clear();
					cMessageBox.Show(lang.cResourceManager.LoadString("ExcludedIDSelectedList"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
				}
			}
			catch (Exception ex)
			{
				this.oLogger.WriteLog("BtnClearValues_Click", ex.Message);
			}
		}
		/// <summary>
		/// Acts only when the result grid has rows and they pass SaveExcludeFolders. The
		/// button caption works as a two-step state: the first successful click announces the
		/// results and switches the caption to Save, then later clicks show the save message.
		/// </summary>
		private void btnMatchCase_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty result grid shows a notice and skips saving entirely.
				if (this.gvExcludedFolders.RowCount <= 0)
				{
					cMessageBox.Show(lang.cResourceManager.LoadString("NogResultsFound"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
				}
				else
				{
					bool flag = false;
					flag = this.SaveExcludeFolders();
					if (flag)
					{
						// The caption is compared with the same localized BtnTxt_Save string it is
						// later set to, so the check holds in whichever language is loaded.
						if (this.iuNTaavi6O.Text == lang.cResourceManager.LoadString("BtnTxt_Save"))
						{
							cMessageBox.Show(lang.cResourceManager.LoadString("PatternMatchResultSave"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						}
						else
						{
							cMessageBox.Show(lang.cResourceManager.LoadString("PatternMatchResults"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
							this.iuNTaavi6O.Text = lang.cResourceManager.LoadString("BtnTxt_Save");
							// btnRestoreDefaults is enabled only on the click that switches the
							// caption.
							this.btnRestoreDefaults.Enabled = true;
						}
						// After every successful save the grid is reloaded and
						// enableDisableExcludedFoldeBtn(false) is called. A failed
						// SaveExcludeFolders skips both, and this method shows no message for it.
						this.LoadExcludedFolders();
						this.enableDisableExcludedFoldeBtn(false);
					}
				}
			}
			catch (Exception ex)
			{
				this.oLogger.WriteLog("btnMatchCase_Click", ex.Message);
			}
		}
	}
}
