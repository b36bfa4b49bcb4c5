/*
 * Validates a keyword typed into the new-keyword form and adds it to the personal-information
 * vault. It either writes the keyword to the database at once or queues it in a shared static
 * table. The single method reads three controls and rejects empty input, then checks the custom
 * type name when one label is selected. It looks up the type's category and runs a category- or
 * label-based validator. It then rejects values already in the details grid, in keywordList or in
 * the vault's detail table, creates the custom type if needed, and only then adds the value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;
namespace CalsaDex
{
	public partial class frmNewKeyword : Form
	{
		/// <summary>
		/// Returns true only when the keyword was inserted or queued in mNotDisplayedData; each
		/// validation, cancel or duplicate exit returns false. Validation runs before the vault is
		/// loaded, and the custom type is created only after all duplicate checks pass, so a
		/// rejected keyword leaves no new type behind.
		/// </summary>
		private bool HFHG5HaP4rv()
		{
			bool isSaved = false;
			string selectedType = cboCategories.Text;
			// Both inputs are trimmed here, so later checks see no leading or trailing spaces;
			// customTypeName comes from txtComment and is used by checks below whatever type is
			// selected.
			string keyword = txtKeyword.Text.Trim();
			string customTypeName = txtComment.Text.Trim();
			// An all-space keyword stops here too, because the trim above has already turned it
			// into an empty string.
			if (string.IsNullOrEmpty(System.Convert.ToString(keyword)))
			{
				cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511996834)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				return isSaved;
			}
			if (string.IsNullOrEmpty(System.Convert.ToString(keyword.Trim())))
			{
				cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017362378)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				return isSaved;
			}
			cPersonalInformationType personalInformationType = new ElreTia.cPersonalInformationType();
			// Looked up before the branch so the category query below can use it; for a new custom
			// type it is replaced after the type is saved.
			int typeId = personalInformationType.GetPersonalInformationTypeId(selectedType);
			// Custom-name rules run only for this one label. The name must be non-empty and must
			// not equal a fixed name. It must not already be a known type, where a lookup result
			// other than -1 means it exists, and it must not equal either of two more fixed names.
			// The else-if chain keeps only the first failing test's message.
			if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035556592))
			{
				string message = null;
				if (string.IsNullOrEmpty(System.Convert.ToString(customTypeName)))
				{
					message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651282817));
				}
				else if (string.IsNullOrEmpty(System.Convert.ToString(customTypeName.Trim())))
				{
					message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986009848));
				}
				else if (customTypeName.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734229262).ToLower())
				{
					message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813777051));
				}
				else if (personalInformationType.GetPersonalInformationTypeId(customTypeName) != -1)
				{
					message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140752184));
				}
				else if (customTypeName.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692393778).ToLower() | customTypeName.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414284138).ToLower())
				{
					message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90027787));
				}
				// A null message means every custom-name test passed, so execution continues to
				// the category lookup.
				if (message != null)
				{
					cMessageBox.Show(message, cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
					return isSaved;
				}
			}
			// enumOther is the fallback: it stays for the label tested next and when no type row
			// matches, which sends the keyword to the label-based rules in the default case.
			ElreTia.ePersonalInformationCategory category = ElreTia.ePersonalInformationCategory.enumOther;
			if (selectedType != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521669050))
			{
				// Load fills PersonalInformationTypeTable, so it must run before the table is
				// read.
				personalInformationType.Load();
				if (personalInformationType.PersonalInformationTypeTable != null)
				{
					// The filter text is a fixed prefix followed by typeId, e.g. typeId 7 gives
					// the prefix then 7; only the first matching row is used.
					System.Data.DataRow[] rows = personalInformationType.PersonalInformationTypeTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986140928)
							+ typeId);
					if (rows != null && rows.Length > 0)
					{
						// Column index 2 holds the category number, which is cast straight to the
						// enum.
						category = (ElreTia.ePersonalInformationCategory)System.Convert.ToInt32(rows[0].ItemArray[2]);
					}
				}
			}
			personalInformationType = null;
			bool isValid = false;
			// All four validators take dialogResult by ref, so any of them can report a cancel
			// that is checked after the switch.
			DialogResult dialogResult = DialogResult.None;
			switch (category)
			{
				case ElreTia.ePersonalInformationCategory.enumSocialSecurityNo:
					isValid = utility.IsValidSSN(keyword, ref dialogResult, this);
					break;
				case ElreTia.ePersonalInformationCategory.enumCreditCard:
					isValid = utility.IsValidCreditCard(keyword, ref dialogResult, this);
					break;
				case ElreTia.ePersonalInformationCategory.enumTelephoneNo:
					isValid = utility.IsValidTelephoneNo(keyword, ref dialogResult);
					break;
				case ElreTia.ePersonalInformationCategory.enumDate:
					// The date validator takes keyword by ref and may rewrite it; the rewritten
					// text is the one that gets checked for duplicates and saved.
					isValid = utility.IsValidDate(ref keyword, ref dialogResult);
					break;
				// Categories without their own validator are checked by the selected label
				// instead. Each label sets a length limit and usually a character rule. A failing
				// check shows the label plus a loaded message and leaves isValid false.
				default:
					if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364887280)
						|| selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213659377))
					{
						// The limit is 50 characters: a 50-character keyword goes on to the
						// character test, while a 51-character one is rejected before it.
						if (keyword.Length > 50)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1909982521) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24542371)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (!cUtility.ValidateAlpNumeric(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941869024) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925524913)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701454857))
					{
						// This label allows at most 20 characters, and only what
						// cUtility.ValidateAlpNumeric accepts.
						if (keyword.Length > 20)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163673366) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488897597)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (!cUtility.ValidateAlpNumeric(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957362043) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471386203)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394742036)
						|| selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521420112)
						|| selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149990972))
					{
						// From here on the character rule is cGlobal.HasSpecialChar rather than
						// ValidateAlpNumeric: the keyword is refused when that call returns true.
						if (keyword.Length > 50)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118706237) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714203863)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (cGlobal.HasSpecialChar(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941869024) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918818704)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236554556))
					{
						if (keyword.Length > 100)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276221692) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976812932)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (cGlobal.HasSpecialChar(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312642471) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90177445)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422116912))
					{
						// This label adds a third test after length and special characters: a
						// keyword for which cGlobal.HasNoDigit returns true is refused, so a
						// 100-character value must still pass all three.
						if (keyword.Length > 100)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521807908) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314836728)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (cGlobal.HasSpecialChar(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957163312) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637258747)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (cGlobal.HasNoDigit(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121732262) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434779576)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955215111))
					{
						// The tightest limit is 12 characters: a 13-character keyword fails here,
						// and the special-character test is never reached.
						if (keyword.Length > 12)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800891258) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53091699)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (cGlobal.HasSpecialChar(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976786580) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060558044)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734085914))
					{
						// Only a 75-character limit applies to this label; no character rule is
						// checked.
						if (keyword.Length > 75)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751740983) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627699885)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964319725))
					{
						if (keyword.Length > 100)
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495423093) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651409087)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else if (cGlobal.HasSpecialChar(keyword))
						{
							cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418991967) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653220128)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
							isValid = false;
						}
						else
						{
							isValid = true;
						}
					}
					else if (keyword.Length > 200)
					{
						// Any other label falls back to a 200-character limit plus the
						// special-character test, e.g. a 150-character keyword with no special
						// character passes.
						cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616442933) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488898559)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
						isValid = false;
					}
					else if (cGlobal.HasSpecialChar(keyword))
					{
						cMessageBox.Show(selectedType + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955213073) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128367118)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
						isValid = false;
					}
					else
					{
						isValid = true;
					}
					break;
			}
			// A cancel reported by a validator ends the method before isValid is consulted,
			// whatever value it holds.
			if (dialogResult == DialogResult.Cancel)
			{
				return isSaved;
			}
			if (!isValid)
			{
				return isSaved;
			}
			// Only the date validator can have changed keyword, so only then is the textbox
			// refreshed to the value that will be stored.
			if (category == ElreTia.ePersonalInformationCategory.enumDate)
			{
				txtKeyword.Text = keyword;
			}
			cPersonalInformationVault vault = new ElreTia.cPersonalInformationVault();
			// Load must run before VaultMasterTable and VaultDetailTable are read below.
			vault.Load();
			string masterName = string.Empty;
			if (vault.VaultMasterTable != null)
			{
				if (vault.VaultMasterTable.Rows.Count > 0)
				{
					// The name is taken from the first master row only; with no rows masterName
					// keeps its initial value.
					masterName = System.Convert.ToString(vault.VaultMasterTable.Rows[0][cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546413838)]);
				}
			}
			// The id found here is assigned to vault.Id before AddValues and is also written into
			// the queued row.
			int masterId = vault.GetMasterIdFromName(masterName);
			bool isDuplicate = false;
			// The details grid is the first duplicate source. When column 3 is read-only the value
			// comes from column 2, otherwise from column 3. Matching ignores case, so Abc and abc
			// count as the same keyword.
			if (pvDetails != null)
			{
				foreach (DataGridViewRow row in pvDetails.Rows)
				{
					string cellValue = string.Empty;
					if (row.Cells[3].ReadOnly)
					{
						cellValue = System.Convert.ToString(row.Cells[2].Value);
					}
					else
					{
						cellValue = System.Convert.ToString(row.Cells[3].Value);
					}
					if (cellValue != null)
					{
						if (cellValue.ToLower() == keyword.ToLower())
						{
							isDuplicate = true;
							break;
						}
					}
				}
			}
			// The pending list is searched only if the grid had no match. keywordList must not be
			// null, or the foreach throws.
			if (!isDuplicate)
			{
				foreach (string existingKeyword in keywordList)
				{
					if (existingKeyword.ToLower() == keyword.ToLower())
					{
						isDuplicate = true;
						break;
					}
				}
			}
			if (isDuplicate)
			{
				// The message joins two loaded texts around the rejected keyword itself.
				cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148764214)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 730261696) + keyword + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511970920) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970908866)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				return isSaved;
			}
			// found is reused by the detail-table check below, so it must still be false when this
			// loop ends without a match.
			bool found = false;
			cPersonalInformationType typeList = new ElreTia.cPersonalInformationType();
			System.Data.DataTable typeTable = typeList.GetData();
			for (int index = 0; index < typeTable.Rows.Count; index++)
			{
				// Column index 1 of each type row is compared with customTypeName ignoring case;
				// this runs for every selected type, not only the custom one.
				if (string.Compare(typeTable.Rows[index].ItemArray[1].ToString(), customTypeName, true) == 0)
				{
					found = true;
					break;
				}
			}
			if (found)
			{
				// A name equal to one fixed value gets an information message built around the
				// name; any other match gets loaded texts and the Stop icon.
				if (customTypeName.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692447928))
				{
					cMessageBox.Show(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414315802) + customTypeName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1752025539), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				}
				else
				{
					cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035614626)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253317275) + customTypeName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589845304) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993259080)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Stop, this);
				}
				return isSaved;
			}
			System.Data.DataTable detailTable = new System.Data.DataTable();
			detailTable = vault.VaultDetailTable;
			// The vault's stored details are the last duplicate source. Unlike the grid and
			// keywordList checks, this comparison is case-sensitive, so Abc does not match a
			// stored abc.
			foreach (System.Data.DataRow detailRow in detailTable.Rows)
			{
				if (keyword == System.Convert.ToString(detailRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917811024)]))
				{
					found = true;
					break;
				}
			}
			if (found)
			{
				cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976983616)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277897518) + keyword + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955191567) + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688373499)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				return isSaved;
			}
			// The custom type is created only after every duplicate check has passed. Save must
			// come before the id lookup, which replaces the typeId from the top of the method so
			// AddValues files the value under the new type.
			if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575165905))
			{
				cPersonalInformationType newType = new ElreTia.cPersonalInformationType();
				newType.Name = customTypeName;
				newType.Save();
				ElreTia.cScanOptions scanOptions = new ElreTia.cScanOptions();
				// cScanOptions.SaveSearchOptionsOnly runs once for each new custom type, after the
				// type is saved and before its id is read back.
				scanOptions.SaveSearchOptionsOnly();
				scanOptions = null;
				typeId = newType.GetPersonalInformationTypeId(customTypeName);
				// The new type object is disposed once its id has been read; only typeId is kept.
				newType.Dispose();
				newType = null;
			}
			vault.Name = masterName;
			vault.Id = masterId;
			vault.AddValues(typeId, keyword, CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772525406)));
			// When isInsertedInDB is set, the value is written now and success depends on
			// InsertSelectedRecords. Otherwise it is only queued and counts as saved.
			if (isInsertedInDB)
			{
				// Success requires InsertSelectedRecords to return true; when it returns false, no
				// message is shown here and the method returns false.
				isSaved = vault.InsertSelectedRecords();
				if (isSaved)
				{
					cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1299014346)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				}
			}
			else
			{
				// CreateCoulmns runs before any row is added to the static mNotDisplayedData
				// table, and the six values added below must follow its column order.
				ElreTia.cPersonalInformationVault.CreateCoulmns();
				// The queued row carries the typed custom name for a custom type and the combo
				// text otherwise; the values 10, 0 and 1 are the same for every keyword.
				if (selectedType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918962684))
				{
					ElreTia.cPersonalInformationVault.mNotDisplayedData.Rows.Add(new object[] { 10, keyword, 0, 1, customTypeName, vault.Id });
				}
				else
				{
					ElreTia.cPersonalInformationVault.mNotDisplayedData.Rows.Add(new object[] { 10, keyword, 0, 1, selectedType, vault.Id });
				}
				// A queued row counts as saved at once; nothing in this method writes it to the
				// database.
				isSaved = true;
			}
			return isSaved;
		}
	}
}
