/*
 * Checks a personal-information value typed into the wizard before it is added, and returns true
 * only when every check passes. It first checks the value and, when "-- Create New --" is chosen,
 * the new type name. It then reads the selected type's category from the type table and applies
 * the validator for that category, or a rule keyed on the type name. Last, it rejects a value
 * already present in the keyword grid, and only then saves any new type. Each failure shows a
 * message box and returns false.
 */
using System;
using ElreTia;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace CalsaDex
{
  public partial class frmPersonalInformationWizard : Form
  {
    /// <summary>
    /// Returns false on every early exit; a caller must treat false as "do not add" because
    /// failures are already reported to the user here.
    /// </summary>
    private bool FrvGmNopAfT()
    {
      // Stays false on every return path except the final one.
      bool flag = false;
      string strTypeName = this.cmbPersonalInfoSensitive.Text;
      // The value is trimmed once here, so the format checks, the duplicate check and any date
      // rewrite all work on the trimmed text.
      string rawInput = this.vA6GezCXZUe.Text.Trim();
      string strTypeNewName = this.dULGe2ywemD.Text;
      // Ensure valid input.
      if (Convert.ToString(rawInput) == string.Empty)
      {
        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcEnterValue"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
        return flag;
      }
      if (Convert.ToString(rawInput.Trim()) == string.Empty)
      {
        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcBlankSpacesNotAllowed"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
        return flag;
      }
      
      ElreTia.cPersonalInformationType infoTypeContainer = new ElreTia.cPersonalInformationType();
      // Retrieve type Id.
      int infoTypeId = infoTypeContainer.GetPersonalInformationTypeId(strTypeName);
      // New-name rules: not empty, not only spaces, not the reserved label, and not an existing
      // type name.
      if (strTypeName == "-- Create New --")
      {
        if (Convert.ToString(strTypeNewName) == string.Empty)
        {
          cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcEnterName"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
          return flag;
        }
        if (Convert.ToString(strTypeNewName.Trim()) == string.Empty)
        {
          cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcBlankSpacesNotAllowed"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
          return flag;
        }
        // Compared in lower case, so "-- create new --" or any other casing of the label is also
        // refused.
        if (strTypeNewName.ToLower() == "-- Create New --".ToLower())
        {
          cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcNameNotAllowed"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
          return flag;
        }
        // Any id other than -1 is treated as an existing type with this name.
        if (infoTypeContainer.GetPersonalInformationTypeId(strTypeNewName) != -1)
        {
          cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcSameNameExists"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
          return flag;
        }
      }
      // enumOther stays in place for a new type, or when the table or the matching row is absent,
      // which sends the value to the name-based rules below.
      ElreTia.ePersonalInformationCategory infoCat = ElreTia.ePersonalInformationCategory.enumOther;
      if (strTypeName != "-- Create New --")
      {
        infoTypeContainer.Load();
        if (infoTypeContainer.PersonalInformationTypeTable != null)
        {
          // For id 7 the filter is "Id = 7"; the category is read as an integer from the third
          // column of the first match.
          DataRow[] rows = infoTypeContainer.PersonalInformationTypeTable.Select("Id = " + infoTypeId);
          if (rows != null && rows.Length > 0)
          {
            infoCat = (ElreTia.ePersonalInformationCategory) Convert.ToInt32(rows[0].ItemArray[2]);
          }
        }
      }
      infoTypeContainer = null;
      // Validate the new input.
      bool blnValidated = false;
      cUtility myUtility = new cUtility(this);
      DialogResult drUserInput = DialogResult.None;
      // Validators taking drUserInput by ref can report a dialog answer; a Cancel is checked after
      // the switch.
      switch (infoCat)
      {
        case ElreTia.ePersonalInformationCategory.enumSocialSecurityNo:
          blnValidated = myUtility.IsValidSSN(rawInput, ref drUserInput, this);
          break;
        case ElreTia.ePersonalInformationCategory.enumCreditCard:
          blnValidated = myUtility.IsValidCreditCard(rawInput, ref drUserInput, this);
          break;
        case ElreTia.ePersonalInformationCategory.enumTelephoneNo:
          blnValidated = myUtility.IsValidTelephoneNo(rawInput, ref drUserInput);
          break;
        case ElreTia.ePersonalInformationCategory.enumDate:
          // rawInput is passed by ref so the validator can rewrite the date; the rewritten text is
          // copied back to the text box after validation.
          blnValidated = myUtility.IsValidDate(ref rawInput, ref drUserInput);
          break;
        case ElreTia.ePersonalInformationCategory.enumPassword:
          // Passwords accept any non-empty value with no format check.
          blnValidated = true;
          break;
        case ElreTia.ePersonalInformationCategory.enumOther:
        default:
          // Within enumOther the type name picks the rule: Amex, Diners Club and Discover must
          // pass ValidateAlpNumeric; UATP must have no special character and at least one digit;
          // every other name, Visa included, only must have no special character.
          switch (strTypeName)
          {
            case "Amex":
            case "Diners Club":
            case "Discover":
              if (!cUtility.ValidateAlpNumeric(rawInput))
              {
                cMessageBox.Show(strTypeName + " " + CalsaDex.lang.cResourceManager.LoadString("mcNotValid"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                blnValidated = false;
                // This break leaves only the inner switch; the outer break follows it.
                break;
              }
              blnValidated = true;
              break;
            case "Insta-Payment":
            case "JCB":
            case "MasterCard":
            case "StanCard":
              if (ElreTia.cGlobal.HasSpecialChar(rawInput))
              {
                cMessageBox.Show(strTypeName + " " + CalsaDex.lang.cResourceManager.LoadString("mcNotValid"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                blnValidated = false;
                break;
              }
              blnValidated = true;
              break;
            case "UATP":
              if (ElreTia.cGlobal.HasSpecialChar(rawInput))
              {
                cMessageBox.Show(strTypeName + " " + CalsaDex.lang.cResourceManager.LoadString("mcNotValid"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                blnValidated = false;
                break;
              }
              if (ElreTia.cGlobal.HasNoDigit(rawInput))
              {
                cMessageBox.Show(strTypeName + " " + CalsaDex.lang.cResourceManager.LoadString("mcNotValid"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                blnValidated = false;
                break;
              }
              blnValidated = true;
              break;
            case "Visa":
            case "VISA-Electron":
            default:
              if (ElreTia.cGlobal.HasSpecialChar(rawInput))
              {
                cMessageBox.Show(strTypeName + " " + CalsaDex.lang.cResourceManager.LoadString("mcNotValid"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                blnValidated = false;
                break;
              }
              blnValidated = true;
              break;
          }
          break;
      }
      myUtility = null;
      // A Cancel answer ends the method before the validation result is looked at.
      if (drUserInput == DialogResult.Cancel)
        return flag;
      if (!blnValidated)
        return flag;
      if (infoCat == ElreTia.ePersonalInformationCategory.enumDate)
        this.vA6GezCXZUe.Text = rawInput;
      // Check if the value already exists.
      ElreTia.cPersonalInformationVault personalInformationVault = new ElreTia.cPersonalInformationVault();
      DataRow[] dataRowArr = null;
      int activeMasterDevice = personalInformationVault.GetMasterIdFromName(this.txtPersonalInfoName.Text.Trim());
      bool flag1 = false;
      // Each grid row is read from column 3 when editable, else column 2, and compared
      // case-insensitively, so "ABC" matches an existing "abc".
      foreach (DataGridViewRow row in (IEnumerable) this.dgPersonalInformationKeywords.Rows)
      {
        string str = string.Empty;
        if (!row.Cells[3].ReadOnly)
          str = Convert.ToString(row.Cells[3].Value);
        else
          str = Convert.ToString(row.Cells[2].Value);
        // Guards the lower-case comparison against a null cell text.
        if(str != null)
        if (str.ToLower() == rawInput.ToLower())
          flag1 = true;
      }
      // On a match the method shows the existing value and returns false after the message.
      if (flag1)
      {
        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("mcValueInfoAlreadyExists") + Environment.NewLine + Environment.NewLine + rawInput + Environment.NewLine + Environment.NewLine + CalsaDex.lang.cResourceManager.LoadString("mcSaveAnywayQ"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
        return flag;
      }
      // Create a new type entry in the database.
      if(strTypeName == "-- Create New --")
      {
        // The new type is saved only after the value and name pass every check, so a rejected
        // entry leaves no new type behind; its id is then read back by name.
        ElreTia.cPersonalInformationType newType = new ElreTia.cPersonalInformationType();
        newType.Name = strTypeNewName;
        newType.Save();
        infoTypeId = newType.GetPersonalInformationTypeId(strTypeNewName);
        newType.Dispose();
        newType = null;
      }
      // Reached only when every check above has passed.
      flag = true;
      return flag;
    }
  }
}
