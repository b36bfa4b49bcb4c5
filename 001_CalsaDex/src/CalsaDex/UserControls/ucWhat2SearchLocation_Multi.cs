/*
 * A user control that builds the list of folders to scan and chooses between default or all file
 * types, then writes the result back to the saved scan options. The constructor runs setup in a
 * fixed order: logging details, an empty CustomScanItems, drag-and-drop registration and icon
 * lists, fonts, captions, and finally the list filled from saved cScanOptions. Folders come in
 * through the Add button's folder browser or by drops reported by ElevatedDragDropManager, and
 * both paths apply the same checks: the folder must exist, must not already be listed, must not
 * sit under a listed folder and must not be excluded in the saved options. Scan copies checked
 * entries into CustomScanItems, saves every listed folder with its check state as an include
 * folder, and closes the parent form. Most methods catch exceptions and write only the message to
 * the logger.
 */
namespace CalsaDex.UserControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using ElreTia;



	public class ucWhat2SearchLocation_Multi : System.Windows.Forms.UserControl
	{
		#region Class Variables

		/// <summary>
		/// Shared by every method here; FillLoggingDetails must set its area and class name before
		/// other setup runs so later failures are tagged.
		/// </summary>
		private cLogger logger = new cLogger();
		private System.Windows.Forms.ImageList imageListSmallIcons;
		private System.Windows.Forms.ImageList imageListLargeIcons;
		/// <summary>
		/// Created in InitLanguageControls from the two image lists; FillScanLocations, the drop
		/// handler and the Add button all call it, so a failure before it is created makes those
		/// calls throw into their own catch blocks.
		/// </summary>
		private cFolderIcon oFolderIcon;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.cLabel lblCustomScanLocation;
		private System.Windows.Forms.cLabel lblWhat2Scan;
		private CustomPanel pnlFileTypes;
		private System.Windows.Forms.cOptionButton optScanFileTypes_All;
		private System.Windows.Forms.cOptionButton optScanFileTypes_Default;
		private System.Windows.Forms.cLabel lblIn;
		private System.Windows.Forms.cCheckBox chkIncludeSubFolders;
		private CustomPanel pnlBottom;
		private System.Windows.Forms.cMultiResButton btnScan;
		private System.Windows.Forms.cLabel lblDragDrop;
		private System.Windows.Forms.PictureBox picDragDrop;
		/// <summary>
		/// Each item's text is a folder path and its check state is saved as that folder's
		/// include-subfolders flag when Scan is pressed.
		/// </summary>
		private System.Windows.Forms.CheckedListBox lstWhat2SearchLocation;
		private System.Windows.Forms.cMultiResButton btnRemove;
		private System.Windows.Forms.cMultiResButton btnAdd;

		#endregion

		#region cUserControl Methods

		public ucWhat2SearchLocation_Multi()
		{
			InitializeComponent();

			// The image lists are created after the designer code; InitLanguageControls later sets
			// their colour depth and sizes before handing them to cFolderIcon.
			this.imageListSmallIcons = new System.Windows.Forms.ImageList();
			this.imageListLargeIcons = new System.Windows.Forms.ImageList();
			// With components null, Dispose skips the container and only passes on to the base
			// control.
			this.components = null;

			try
			{
				// Runs first so that the logger has its area and class name before any later step
				// can fail and log.
				this.FillLoggingDetails();

				// Starts empty so CustomScanItems is never null before the first Scan click
				// rebuilds it.
				this.CustomScanItems = new List<KeyValuePair<string, int>>();

				this.InitLanguageControls();

				this.setFonts();

				this.LoadCaptions();

				// Must follow InitLanguageControls, because filling the list calls oFolderIcon,
				// which that method creates.
				this.FillScanLocations();
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region UserControl Events

		/// <summary>
		/// Registers the list's window handle for drops from the elevated drag-and-drop manager and
		/// sets up 32-bit icon lists for cFolderIcon.
		/// </summary>
		private void InitLanguageControls()
		{
			try
			{
				// Reading Handle forces the list's window to be created so a real handle is
				// registered.
				ElevatedDragDropManager.Instance.EnableDragDrop(this.lstWhat2SearchLocation.Handle);
				// The manager is a single shared instance, so the handler receives drops for every
				// registered window and filters by handle itself.
				ElevatedDragDropManager.Instance.ElevatedDragDrop += new EventHandler<ElevatedDragDropArgs>(this.OnElevatedDragDrop);

				// Create image list.
				this.imageListSmallIcons.ColorDepth = ColorDepth.Depth32Bit;
				this.imageListLargeIcons.ColorDepth = ColorDepth.Depth32Bit;

				// Small icons are 16 by 16 pixels and large ones 32 by 32.
				this.imageListSmallIcons.ImageSize = new Size(16, 16);
				this.imageListLargeIcons.ImageSize = new Size(32, 32);

				this.oFolderIcon = new cFolderIcon(this.imageListSmallIcons, this.imageListLargeIcons);
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}
		}

		/// <summary>
		/// Adds each dropped folder to the list after the same checks as the Add button, but
		/// comparing paths with their case as given.
		/// </summary>
		private void OnElevatedDragDrop(object sender, ElevatedDragDropArgs e)
		{
			#region OnDrop

			try
			{
				// Drops on other windows registered with the same manager are ignored.
				if (e.HWnd == this.lstWhat2SearchLocation.Handle)
				{
					foreach (string sSelectedPath in e.Files)
					{
						// A path that is not an existing directory, such as a dropped file, shows
						// a message and stops the loop, so folders already added from this drop
						// stay in the list.
						if (!Directory.Exists(sSelectedPath))
						{
							cMessageBox.Show(
								lang.cResourceManager.LoadString("cue_CustomScan_InvalidSearchLocation"),
								cGlobal.GetProductName(),
								cMessageBox.CMButtons.OK,
								cMessageBox.CMIcon.Information,
								this.ParentForm);

							break;
						}

						// Each listed entry is compared with the dropped path; a match of either
						// kind returns and drops the rest of the files too.
						for (int i = 0; i < this.lstWhat2SearchLocation.Items.Count; i++)
						{
							string sSearchLocation = this.lstWhat2SearchLocation.Items[i].ToString();

							#region Already exist

							if (sSearchLocation == sSelectedPath)
							{
								cMessageBox.Show(
									lang.cResourceManager.LoadString("cue_CustomScan_AlreadyExist"),
									cGlobal.GetProductName(),
									cMessageBox.CMButtons.OK,
									cMessageBox.CMIcon.Information,
									this.ParentForm);

								return;
							}

							#endregion

							#region Is this item parent of existing items

							// Detects a dropped path lying under a listed folder. With listed
							// "c:\data" and dropped "c:\data\logs", the first backslash at or
							// after position 7 is at 7, the prefix "c:\data" matches, and the drop
							// is refused; with "c:\data2\x" the backslash is at 8, the prefix
							// "c:\data2" differs, and it passes.
							int iIndex = sSelectedPath.IndexOf(sSearchLocation);
							if (iIndex != -1)
							{
								iIndex = sSelectedPath.IndexOf("\\", sSearchLocation.Length);
								if (iIndex != -1)
								{
									string sParentFolder = sSelectedPath.Substring(0, iIndex);

									if (sParentFolder == sSearchLocation)
									{
										cMessageBox.Show(
											lang.cResourceManager.LoadString("cue_CustomScan_ParentExist"),
											cGlobal.GetProductName(),
											cMessageBox.CMButtons.OK,
											cMessageBox.CMIcon.Information,
											this.ParentForm);

										return;
									}
								}
							}

							#endregion
						}

						// The saved options are loaded again for each dropped folder to read the
						// exclude list.
						cScanOptions oCurrentSettings = new cScanOptions();
						oCurrentSettings.Load();

						if ((oCurrentSettings.FileSystemScanOptions != null) && (oCurrentSettings.FileSystemScanOptions.ExcludeFolderList != null) && (oCurrentSettings.FileSystemScanOptions.ExcludeFolderList.Count > 0))
						{
							foreach (cIncludeExcludeFolder oIncludeExcludeFolder in oCurrentSettings.FileSystemScanOptions.ExcludeFolderList)
							{
								if (oIncludeExcludeFolder.Path == sSelectedPath)
								{
									cMessageBox.Show(
										lang.cResourceManager.LoadString("cue_CustomScan_HasBeenExcluded"),
										cGlobal.GetProductName(),
										cMessageBox.CMButtons.OK,
										cMessageBox.CMIcon.Information,
										this.ParentForm);

									return;
								}
								else if (oIncludeExcludeFolder.Path == sSelectedPath + @"\")
								{
									cMessageBox.Show(
										lang.cResourceManager.LoadString("cue_CustomScan_HasBeenExcluded"),
										cGlobal.GetProductName(),
										cMessageBox.CMButtons.OK,
										cMessageBox.CMIcon.Information,
										this.ParentForm);

									return;
								}
								else
								{
									string sExclude = oIncludeExcludeFolder.Path;

									// Any other exclude path found inside the dropped path blocks
									// it only when that exclude entry also covers its subfolders.
									int iIndex = sSelectedPath.IndexOf(sExclude);
									if (iIndex != -1)
									{
										if (sSelectedPath.Contains(sExclude))
										{
											if (oIncludeExcludeFolder.IncludeSubDirectory)
											{
												cMessageBox.Show(
													lang.cResourceManager.LoadString("cue_CustomScan_ParentExcludeWSubFolder"),
													cGlobal.GetProductName(),
													cMessageBox.CMButtons.OK,
													cMessageBox.CMIcon.Information,
													this.ParentForm);

												return;
											}
										}
									}
								}
							}
						}

						// Just retreive the folder icon index.
						int iIconIndex = this.oFolderIcon.GetFolderIcon(sSelectedPath, cFolderIcon.FolderType.Closed);

						// Added checked and with the case and trailing characters it was dropped
						// with.
						this.lstWhat2SearchLocation.Items.Add(sSelectedPath, true);
					}
				}
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}

			#endregion
		}

		/// <summary>
		/// Sets the captions that have resource keys; lblWhat2Scan and the subfolder check box keep
		/// the text applied by the designer resources.
		/// </summary>
		private void LoadCaptions()
		{
			#region Load All Captions

			try
			{
				#region Fill in caption.

				this.lblCustomScanLocation.Text = lang.cResourceManager.LoadString("cue_CustomScan_Where_information");
				this.lblIn.Text = lang.cResourceManager.LoadString("cue_CustomScan_In_Cap");
				this.optScanFileTypes_Default.Text = lang.cResourceManager.LoadString("cue_CustomScan_Default");
				this.optScanFileTypes_All.Text = lang.cResourceManager.LoadString("cue_CustomScan_All");
				this.btnAdd.Text = lang.cResourceManager.LoadString("cue_CustomScan_add");
				this.btnRemove.Text = lang.cResourceManager.LoadString("cue_CustomScan_remove");
				this.btnScan.Text = lang.cResourceManager.LoadString("cue_CustomScan_Scan");
				this.lblDragDrop.Text = lang.cResourceManager.LoadString("cue_CustomScan_DragDrop");

				#endregion
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}

			#endregion
		}

		/// <summary>
		/// Applies the shared application fonts, then adjusts the Add and Remove buttons for
		/// languages other than English.
		/// </summary>
		public void setFonts()
		{
			#region Font

			try
			{
				// Label
				this.lblCustomScanLocation.Font = cGlobal.AppFontUKTitleSmallBold;
				this.btnScan.SetButtonFont(cGlobal.AppFontBoldBig);
				this.chkIncludeSubFolders.Font = cGlobal.AppFontBigRegular;
				this.lblIn.Font = cGlobal.AppFontUKTitleSmallBold;

				this.lblWhat2Scan.Font = cGlobal.AppFontBigRegular;
				this.optScanFileTypes_Default.Font = cGlobal.AppFontBigRegular;
				this.optScanFileTypes_All.Font = cGlobal.AppFontBigRegular;

				// Without current language settings the buttons keep their designer fonts.
				if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
				{
					// We need to change font for child captions.
					string sLCIDShortName = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

					if (sLCIDShortName != @"en")
					{
						this.btnAdd.SetButtonFont(cGlobal.AppFontMainBorderTitleBold);
						this.btnRemove.SetButtonFont(cGlobal.AppFontMainBorderTitleBold);

						if (sLCIDShortName == @"fr" ||
							sLCIDShortName == @"ge" ||
							sLCIDShortName == @"nl")
						{
							// Moves the Add caption down to 6 from the designer value of 4 for
							// these three languages, and gives Remove a different font again.
							this.btnAdd.TextTop = 6.0f;
							this.btnRemove.SetButtonFont(cGlobal.AppFontUKTitleSmallBold);
						}
					}
				}

				#endregion
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}
		}

		/// <summary>
		/// Copies the global logging switch and tags the logger with a resource-loaded area and
		/// this class name.
		/// </summary>
		public void FillLoggingDetails()
		{
			this.logger.Logging = cGlobal.Logging;
			this.logger.Area = lang.cResourceManager.LoadString("cue_CustomScan_Area");
			this.logger.ClassName = @"ucWhat2SearchLocation_Multi";
		}

		/// <summary>
		/// Fills the list from the saved location option, or with the user profile folder when the
		/// options cannot be loaded, then sets the file type choice.
		/// </summary>
		private void FillScanLocations()
		{
			#region Fill

			try
			{
				cScanOptions oScanOptions = new cScanOptions();

				#region Load scan options

				if (oScanOptions.Load())
				{
					// Each branch chooses the starting folders; paths are lowercased before being
					// added, and SearchInAllLocalDrives leaves the list empty.
					switch (oScanOptions.FileSystemScanOptions.SearchLocationOptions)
					{
						case FileSearchLocationOptions.SearchInUserProfile:
							{
								// For the user profile option both the personal documents folder
								// and the desktop are added, checked.
								string sLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
								int iIconIndex = this.oFolderIcon.GetFolderIcon(sLocation, cFolderIcon.FolderType.Closed);
								this.lstWhat2SearchLocation.Items.Add(sLocation.ToLower(), true);

								sLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
								iIconIndex = this.oFolderIcon.GetFolderIcon(sLocation, cFolderIcon.FolderType.Closed);
								this.lstWhat2SearchLocation.Items.Add(sLocation.ToLower(), true);

								this.chkIncludeSubFolders.Checked = true;
							}
							break;

						case FileSearchLocationOptions.MyDocuments:
							{
								// User's profile.
								string sLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
								int iIconIndex = this.oFolderIcon.GetFolderIcon(sLocation, cFolderIcon.FolderType.Closed);
								this.lstWhat2SearchLocation.Items.Add(sLocation.ToLower(), true);
								this.chkIncludeSubFolders.Checked = true;
							}
							break;

						case FileSearchLocationOptions.SearchInCommonDocumentsFolder:
							{
								// This option is converted on the spot: the system drive is
								// listed, and the saved options are rewritten as a custom location
								// list holding only that drive with subfolders, so the next load
								// takes the custom branch.
								string sSystemDrive = System.Environment.ExpandEnvironmentVariables("%SystemDrive%");
								int iIconIndex = this.oFolderIcon.GetFolderIcon(sSystemDrive, cFolderIcon.FolderType.Closed);
								this.lstWhat2SearchLocation.Items.Add(sSystemDrive.ToLower(), Convert.ToBoolean(true));
								this.chkIncludeSubFolders.Checked = true;

								oScanOptions.FileSystemScanOptions.SearchLocationOptions = FileSearchLocationOptions.SearchInCustomLocations;
								oScanOptions.FileSystemScanOptions.IncludeFolderList = new List<cIncludeExcludeFolder>();
								cIncludeExcludeFolder oIncludeFolder = new cIncludeExcludeFolder(sSystemDrive, true);
								oScanOptions.FileSystemScanOptions.IncludeFolderList.Add(oIncludeFolder);
								oScanOptions.Save();

								this.chkIncludeSubFolders.Checked = true;
							}
							break;

						case FileSearchLocationOptions.SearchInAllLocalDrives:
							break;

						case FileSearchLocationOptions.SearchInCustomLocations:
							{
								// Cleared first so only the saved include folders appear, each
								// checked according to its IncludeSubDirectory flag.
								this.lstWhat2SearchLocation.Items.Clear();

								if (oScanOptions.FileSystemScanOptions.IncludeFolderList.Count > 0)
								{
									foreach (cIncludeExcludeFolder oIncludeExcludeFolder in oScanOptions.FileSystemScanOptions.IncludeFolderList)
									{
										// Just retreive the folder icon index.
										int iIconIndex = this.oFolderIcon.GetFolderIcon(oIncludeExcludeFolder.Path, cFolderIcon.FolderType.Closed);
										this.lstWhat2SearchLocation.Items.Add(oIncludeExcludeFolder.Path.ToLower(), oIncludeExcludeFolder.IncludeSubDirectory);
										// Set on every pass, so the check box ends with the flag
										// of the last saved folder.
										this.chkIncludeSubFolders.Checked = oIncludeExcludeFolder.IncludeSubDirectory;
									}
								}
							}
							break;

						default:
							break;
					}

					// The threat files choice and unknown values leave the designer default, where
					// the Default option is checked.
					switch (oScanOptions.FileSystemScanOptions.FileTypeScanOptions)
					{
						case SearchInFilters.SearchInThreatFiles:
							break;

						case SearchInFilters.SearchInDefaultFilters:
							this.optScanFileTypes_Default.Checked = true;
							break;

						case SearchInFilters.SearchInAllFilesTypes:
							this.optScanFileTypes_All.Checked = true;
							break;

						default:
							break;
					}
				}

					#endregion
				else
				{
					// User's profile.
					string sLocation = System.Environment.ExpandEnvironmentVariables("%UserProfile%");
					int iIconIndex = this.oFolderIcon.GetFolderIcon(sLocation, cFolderIcon.FolderType.Closed);
					this.lstWhat2SearchLocation.Items.Add(sLocation.ToLower(), true);
					this.chkIncludeSubFolders.Checked = true;
				}

				oScanOptions = null;
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}

			#endregion
		}

		/// <summary>
		/// Collects the checked folders, saves the whole list to the scan options and closes the
		/// parent form.
		/// </summary>
		private void btnScan_Click(object sender, EventArgs e)
		{
			#region Scan.

			try
			{
				// Rebuilt on every click so entries from an earlier attempt do not remain.
				this.CustomScanItems = new List<KeyValuePair<string, int>>();

				if (this.lstWhat2SearchLocation.Items.Count == 0)
				{
					cMessageBox.Show(
						lang.cResourceManager.LoadString("cue_CustomScan_InvalidSearchLocation"),
						cGlobal.GetProductName(),
						cMessageBox.CMButtons.OK,
						cMessageBox.CMIcon.Information,
						this.ParentForm);

					return;
				}

				// Only checked items enter CustomScanItems, each paired with 1, since the checked
				// state true converts to 1.
				for (int i = 0; i < this.lstWhat2SearchLocation.Items.Count; i++)
				{
					// Checked.
					if (System.Convert.ToInt32(this.lstWhat2SearchLocation.GetItemChecked(i)) == 1)
					{
						this.CustomScanItems.Add(new KeyValuePair<string, int>(this.lstWhat2SearchLocation.Items[i].ToString(), Convert.ToInt32(this.lstWhat2SearchLocation.GetItemChecked(i))));
					}
				}

				// When every entry is unchecked a message is shown and nothing is saved.
				if (CustomScanItems.Count() == 0)
				{
					cMessageBox.Show(
						lang.cResourceManager.LoadString("cue_CustomScan_ScanLocationAreEmpty"),
						cGlobal.GetProductName(),
						cMessageBox.CMButtons.OK,
						cMessageBox.CMIcon.Information,
						this.ParentForm);

					return;
				}

				// Save
				cScanOptions oCurrentSettings = new cScanOptions();
				oCurrentSettings.Load();
				if (oCurrentSettings.FileSystemScanOptions != null)
				{
					if (this.CustomScanItems.Count > 0)
					{
						// Has custom scan locations.
						oCurrentSettings.FileSystemScanOptions.SearchLocationOptions = FileSearchLocationOptions.SearchInCustomLocations;
					}
					else
					{
						// Defaul scan location - UserProfile.
						oCurrentSettings.FileSystemScanOptions.SearchLocationOptions = FileSearchLocationOptions.SearchInUserProfile;
					}

					// The saved include list is replaced wholesale by the current list contents.
					oCurrentSettings.FileSystemScanOptions.IncludeFolderList.Clear();

					if (this.optScanFileTypes_All.Checked)
					{
						oCurrentSettings.FileSystemScanOptions.FileTypeScanOptions = SearchInFilters.SearchInAllFilesTypes;
					}
					else
					{
						oCurrentSettings.FileSystemScanOptions.FileTypeScanOptions = SearchInFilters.SearchInDefaultFilters;
					}

					// Load custom scan locations
					for (int i = 0; i < this.lstWhat2SearchLocation.Items.Count; i++)
					{
						// Every listed folder is saved, checked or not, with its check state as
						// the include-subfolders flag.
						oCurrentSettings.FileSystemScanOptions.IncludeFolderList.Add(new cIncludeExcludeFolder(this.lstWhat2SearchLocation.Items[i].ToString(), System.Convert.ToBoolean(this.lstWhat2SearchLocation.GetItemChecked(i))));
					}

					oCurrentSettings.Save();

					// The form closes only after a save, and only when the loaded options had file
					// system settings.
					this.ParentForm.Close();
				}
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}

			#endregion
		}

		/// <summary>
		/// Shows a folder browser rooted at the desktop and adds the chosen folder after checks
		/// that compare paths in lower case.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			#region Add.

			try
			{
				FolderBrowserDialog oFolderBrowse = new FolderBrowserDialog();
				oFolderBrowse.RootFolder = System.Environment.SpecialFolder.Desktop;

				if (oFolderBrowse.ShowDialog(this) == DialogResult.OK)
				{
					string sSelectedPath = oFolderBrowse.SelectedPath;

					string sPath = sSelectedPath;

					#region Check if that path exist.

					if (Directory.Exists(sPath.ToLower()) == false)
					{
						cMessageBox.Show(
							lang.cResourceManager.LoadString("cue_CustomScan_InvalidSearchLocation"),
							cGlobal.GetProductName(),
							cMessageBox.CMButtons.OK,
							cMessageBox.CMIcon.Information,
							this.ParentForm);

						return;
					}

					foreach (object item in this.lstWhat2SearchLocation.Items)
					{
						string sSearchLocation = item.ToString().ToLower();

						#region Already exist

						if (sSearchLocation == sPath.ToLower())
						{
							cMessageBox.Show(
								lang.cResourceManager.LoadString("cue_CustomScan_AlreadyExist"),
								cGlobal.GetProductName(),
								cMessageBox.CMButtons.OK,
								cMessageBox.CMIcon.Information,
								this.ParentForm);

							return;
						}

						#endregion

						#region Is this item parent of existing items

						// Same parent test as the drop handler but case-insensitive: listed
						// "c:\data" blocks "C:\Data\Logs" because the lowered prefix up to the
						// backslash at position 7 equals "c:\data".
						int iIndex = sPath.ToLower().IndexOf(sSearchLocation);
						if (iIndex != -1)
						{
							iIndex = sPath.ToLower().IndexOf("\\", sSearchLocation.Length);
							if (iIndex != -1)
							{
								string sParentFolder = sPath.ToLower().Substring(0, iIndex);

								if (sParentFolder.ToLower() == sSearchLocation.ToLower())
								{
									cMessageBox.Show(
										lang.cResourceManager.LoadString("cue_CustomScan_ParentExist"),
										cGlobal.GetProductName(),
										cMessageBox.CMButtons.OK,
										cMessageBox.CMIcon.Information,
										this.ParentForm);

									return;
								}
							}
						}

						#endregion
					}

					#endregion

					cScanOptions oCurrentSettings = new cScanOptions();
					oCurrentSettings.Load();

					if ((oCurrentSettings.FileSystemScanOptions != null) && (oCurrentSettings.FileSystemScanOptions.ExcludeFolderList != null) && (oCurrentSettings.FileSystemScanOptions.ExcludeFolderList.Count > 0))
					{
						foreach (cIncludeExcludeFolder oIncludeExcludeFolder in oCurrentSettings.FileSystemScanOptions.ExcludeFolderList)
						{
							if (oIncludeExcludeFolder.Path.ToLower() == sPath.ToLower())
							{
								cMessageBox.Show(
									lang.cResourceManager.LoadString("cue_CustomScan_HasBeenExcluded"),
									cGlobal.GetProductName(),
									cMessageBox.CMButtons.OK,
									cMessageBox.CMIcon.Information,
									this.ParentForm);
								return;
							}
							else if (oIncludeExcludeFolder.Path.ToLower() == (sPath.ToLower() + @"\"))
							{
								cMessageBox.Show(
									lang.cResourceManager.LoadString("cue_CustomScan_HasBeenExcluded"),
									cGlobal.GetProductName(),
									cMessageBox.CMButtons.OK,
									cMessageBox.CMIcon.Information,
									this.ParentForm);

								return;
							}
							else
							{
								string sExclude = oIncludeExcludeFolder.Path.ToLower();

								// Any other exclude path found inside the chosen path blocks it
								// only when that exclude entry covers its subfolders.
								int iIndex = sPath.ToLower().IndexOf(sExclude);
								if (iIndex != -1)
								{
									if (sPath.ToLower().Contains(sExclude))
									{
										if (oIncludeExcludeFolder.IncludeSubDirectory)
										{
											cMessageBox.Show(
												lang.cResourceManager.LoadString("cue_CustomScan_ParentExcludeWSubFolder"),
												cGlobal.GetProductName(),
												cMessageBox.CMButtons.OK,
												cMessageBox.CMIcon.Information,
												this.ParentForm);

											return;
										}
									}
								}
							}
						}
					}

					// Just retreive the folder icon index.
					int iIconIndex = this.oFolderIcon.GetFolderIcon(sPath.ToLower().TrimEnd('\\'), cFolderIcon.FolderType.Closed);

					// Trailing backslashes are trimmed, so a drive root chosen as "D:\" is stored
					// as "D:"; the folder is added checked.
					this.lstWhat2SearchLocation.Items.Add(sPath.TrimEnd('\\'), true);
				}
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}

			#endregion
		}

		/// <summary>
		/// Removes every checked entry; a selected but unchecked entry is not removed.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			#region Remove.

			try
			{
				if (this.lstWhat2SearchLocation.CheckedItems.Count > 0)
				{
					// Always removes the first checked item, because each removal shrinks
					// CheckedItems and shifts the rest down.
					while (this.lstWhat2SearchLocation.CheckedItems.Count > 0)
					{
						this.lstWhat2SearchLocation.Items.Remove(this.lstWhat2SearchLocation.CheckedItems[0]);
					}
				}
				else
				{
					// The message box is owned by this control rather than the parent form.
					cMessageBox.Show(lang.cResourceManager.LoadString("GroupPolicy_SelectOneLocationToRemove"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				}
			}
			catch (Exception oException)
			{
				this.logger.WriteLog(cGlobal.GetProductName(), oException.Message);
			}

			#endregion
		}

		/// <summary>
		/// Runs before the check state changes, so e.NewValue is the state being applied, converted
		/// to 0 or 1 and stored at the item's index in CustomScanItems.
		/// </summary>
		private void lstWhat2SearchLocation_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			#region Item Check
			
			try
			{
				// Uses the selected item's text, lowercased, as the key; with nothing selected no
				// update is made.
				if (lstWhat2SearchLocation.SelectedItem != null)
				{
					// We will update the values in List.
					CustomScanItems[e.Index] = new KeyValuePair<string, int>(lstWhat2SearchLocation.SelectedItem.ToString().ToLower(), System.Convert.ToInt32(e.NewValue));
				}
			}
			catch (Exception)
			{
			}

			#endregion
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: localized sizes and text come from the resources, the list toggles a
		/// check on a single click and raises ItemCheck, and the Default file type option and the
		/// include-subfolders box start checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucWhat2SearchLocation_Multi));
			this.picDragDrop = new System.Windows.Forms.PictureBox();
			this.lstWhat2SearchLocation = new System.Windows.Forms.CheckedListBox();
			this.lblDragDrop = new System.Windows.Forms.cLabel();
			this.btnRemove = new System.Windows.Forms.cMultiResButton();
			this.btnAdd = new System.Windows.Forms.cMultiResButton();
			this.pnlBottom = new CustomPanel();
			this.btnScan = new System.Windows.Forms.cMultiResButton();
			this.lblCustomScanLocation = new System.Windows.Forms.cLabel();
			this.lblWhat2Scan = new System.Windows.Forms.cLabel();
			this.pnlFileTypes = new CustomPanel();
			this.optScanFileTypes_All = new System.Windows.Forms.cOptionButton();
			this.optScanFileTypes_Default = new System.Windows.Forms.cOptionButton();
			this.lblIn = new System.Windows.Forms.cLabel();
			this.chkIncludeSubFolders = new System.Windows.Forms.cCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.picDragDrop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnScan)).BeginInit();
			this.pnlFileTypes.SuspendLayout();
			this.SuspendLayout();
			// 
			// picDragDrop
			// 
			this.picDragDrop.Image = CalsaDex.Properties.Resources.drag_ico;
			resources.ApplyResources(this.picDragDrop, "picDragDrop");
			this.picDragDrop.Name = "picDragDrop";
			this.picDragDrop.TabStop = false;
			// 
			// lstWhat2SearchLocation
			// 
			this.lstWhat2SearchLocation.CheckOnClick = true;
			resources.ApplyResources(this.lstWhat2SearchLocation, "lstWhat2SearchLocation");
			this.lstWhat2SearchLocation.FormattingEnabled = true;
			this.lstWhat2SearchLocation.Name = "lstWhat2SearchLocation";
			this.lstWhat2SearchLocation.UseCompatibleTextRendering = true;
			this.lstWhat2SearchLocation.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstWhat2SearchLocation_ItemCheck);
			// 
			// lblDragDrop
			// 
			this.lblDragDrop.AlternateFont = null;
			resources.ApplyResources(this.lblDragDrop, "lblDragDrop");
			this.lblDragDrop.MainFont = null;
			this.lblDragDrop.Name = "lblDragDrop";
			this.lblDragDrop.UseCompatibleTextRendering = true;
			// 
			// btnRemove
			// 
			this.btnRemove.DecreaseFontSizeAccordingToContent = true;
			this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRemove.DisabledFont = null;
			this.btnRemove.DisabledForeColor = System.Drawing.Color.Black;
			this.btnRemove.DisabledIcon = null;
			this.btnRemove.DownFont = null;
			this.btnRemove.DownForeColor = System.Drawing.Color.Black;
			this.btnRemove.DownIcon = null;
			this.btnRemove.DownShiftToBottom = 0;
			this.btnRemove.DownShiftToRight = 0;
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.ForeColor = System.Drawing.Color.White;
			this.btnRemove.HoverFont = null;
			this.btnRemove.HoverForeColor = System.Drawing.Color.White;
			this.btnRemove.HoverIcon = null;
			this.btnRemove.IconLeft = 0F;
			this.btnRemove.IconTop = 0F;
			this.btnRemove.ImageContainsDisableImage = false;
			this.btnRemove.LeftImage = CalsaDex.Properties.Resources.button_main_left;
			this.btnRemove.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
			this.btnRemove.MinimumFontSize = 7F;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.NormalFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnRemove.NormalForeColor = System.Drawing.Color.White;
			this.btnRemove.NormalIcon = null;
			this.btnRemove.RightImage = CalsaDex.Properties.Resources.button_main_right;
			this.btnRemove.TabStop = false;
			this.btnRemove.TextLeft = 0F;
			this.btnRemove.TextTop = 0F;
			this.btnRemove.ThreePartImage = true;
			this.btnRemove.UseIconLeft = false;
			this.btnRemove.UseIconTop = false;
			this.btnRemove.UseTextLeft = false;
			this.btnRemove.UseTextTop = false;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.DecreaseFontSizeAccordingToContent = true;
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAdd.DisabledFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnAdd.DisabledForeColor = System.Drawing.Color.White;
			this.btnAdd.DisabledIcon = null;
			this.btnAdd.DownFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnAdd.DownForeColor = System.Drawing.Color.White;
			this.btnAdd.DownIcon = null;
			this.btnAdd.DownShiftToBottom = 0;
			this.btnAdd.DownShiftToRight = 0;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.ForeColor = System.Drawing.Color.White;
			this.btnAdd.HoverFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnAdd.HoverForeColor = System.Drawing.Color.White;
			this.btnAdd.HoverIcon = null;
			this.btnAdd.IconLeft = 0F;
			this.btnAdd.IconTop = 0F;
			this.btnAdd.ImageContainsDisableImage = false;
			this.btnAdd.LeftImage = CalsaDex.Properties.Resources.button_main_left;
			this.btnAdd.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
			this.btnAdd.MinimumFontSize = 7F;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.NormalFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnAdd.NormalForeColor = System.Drawing.Color.White;
			this.btnAdd.NormalIcon = null;
			this.btnAdd.RightImage = CalsaDex.Properties.Resources.button_main_right;
			this.btnAdd.TabStop = false;
			this.btnAdd.TextLeft = 0F;
			this.btnAdd.TextTop = 4F;
			this.btnAdd.ThreePartImage = true;
			this.btnAdd.UseIconLeft = false;
			this.btnAdd.UseIconTop = false;
			this.btnAdd.UseTextLeft = false;
			this.btnAdd.UseTextTop = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// pnlBottom
			// 
			resources.ApplyResources(this.pnlBottom, "pnlBottom");
			this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
			this.pnlBottom.BackgroundImage = CalsaDex.Properties.Resources.bottom_btn_bg;
			this.pnlBottom.BorderColor = System.Drawing.Color.Empty;
			this.pnlBottom.BorderWidth = 0;
			this.pnlBottom.Controls.Add(this.btnScan);
			this.pnlBottom.Name = "pnlBottom";
			// 
			// btnScan
			// 
			resources.ApplyResources(this.btnScan, "btnScan");
			this.btnScan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnScan.DecreaseFontSizeAccordingToContent = true;
			this.btnScan.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnScan.DisabledFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnScan.DisabledForeColor = System.Drawing.Color.White;
			this.btnScan.DisabledIcon = null;
			this.btnScan.DownFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnScan.DownForeColor = System.Drawing.Color.White;
			this.btnScan.DownIcon = null;
			this.btnScan.DownShiftToBottom = 0;
			this.btnScan.DownShiftToRight = 0;
			this.btnScan.ForeColor = System.Drawing.Color.White;
			this.btnScan.HoverFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnScan.HoverForeColor = System.Drawing.Color.White;
			this.btnScan.HoverIcon = null;
			this.btnScan.IconLeft = 0F;
			this.btnScan.IconTop = 0F;
			this.btnScan.ImageContainsDisableImage = false;
			this.btnScan.LeftImage = CalsaDex.Properties.Resources.button_main_left;
			this.btnScan.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
			this.btnScan.MinimumFontSize = 7F;
			this.btnScan.Name = "btnScan";
			this.btnScan.NormalFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnScan.NormalForeColor = System.Drawing.Color.White;
			this.btnScan.NormalIcon = null;
			this.btnScan.RightImage = CalsaDex.Properties.Resources.button_main_right;
			this.btnScan.TabStop = false;
			this.btnScan.TextLeft = 0F;
			this.btnScan.TextTop = 4F;
			this.btnScan.ThreePartImage = true;
			this.btnScan.UseIconLeft = false;
			this.btnScan.UseIconTop = false;
			this.btnScan.UseTextLeft = false;
			this.btnScan.UseTextTop = true;
			this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
			// 
			// lblCustomScanLocation
			// 
			this.lblCustomScanLocation.AlternateFont = null;
			resources.ApplyResources(this.lblCustomScanLocation, "lblCustomScanLocation");
			this.lblCustomScanLocation.ForeColor = System.Drawing.Color.Black;
			this.lblCustomScanLocation.MainFont = null;
			this.lblCustomScanLocation.Name = "lblCustomScanLocation";
			// 
			// lblWhat2Scan
			// 
			this.lblWhat2Scan.AlternateFont = null;
			resources.ApplyResources(this.lblWhat2Scan, "lblWhat2Scan");
			this.lblWhat2Scan.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.lblWhat2Scan.MainFont = null;
			this.lblWhat2Scan.Name = "lblWhat2Scan";
			// 
			// pnlFileTypes
			// 
			this.pnlFileTypes.BackColor = System.Drawing.Color.White;
			this.pnlFileTypes.BackColor2 = System.Drawing.Color.White;
			this.pnlFileTypes.BorderColor = System.Drawing.Color.White;
			this.pnlFileTypes.BorderWidth = 0;
			this.pnlFileTypes.Controls.Add(this.optScanFileTypes_All);
			this.pnlFileTypes.Controls.Add(this.optScanFileTypes_Default);
			this.pnlFileTypes.Controls.Add(this.lblIn);
			this.pnlFileTypes.Curvature = 3;
			this.pnlFileTypes.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			resources.ApplyResources(this.pnlFileTypes, "pnlFileTypes");
			this.pnlFileTypes.Name = "pnlFileTypes";
			// 
			// optScanFileTypes_All
			// 
			this.optScanFileTypes_All.AutoEllipsis = true;
			this.optScanFileTypes_All.BackColor = System.Drawing.Color.Transparent;
			this.optScanFileTypes_All.DecreaseFontSizeAccordingToContent = true;
			resources.ApplyResources(this.optScanFileTypes_All, "optScanFileTypes_All");
			this.optScanFileTypes_All.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.optScanFileTypes_All.MinimumFontSize = 7F;
			this.optScanFileTypes_All.Name = "optScanFileTypes_All";
			this.optScanFileTypes_All.UseCompatibleTextRendering = true;
			this.optScanFileTypes_All.UseVisualStyleBackColor = false;
			// 
			// optScanFileTypes_Default
			// 
			this.optScanFileTypes_Default.AutoEllipsis = true;
			this.optScanFileTypes_Default.Checked = true;
			this.optScanFileTypes_Default.DecreaseFontSizeAccordingToContent = true;
			resources.ApplyResources(this.optScanFileTypes_Default, "optScanFileTypes_Default");
			this.optScanFileTypes_Default.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.optScanFileTypes_Default.MinimumFontSize = 7F;
			this.optScanFileTypes_Default.Name = "optScanFileTypes_Default";
			this.optScanFileTypes_Default.TabStop = true;
			this.optScanFileTypes_Default.UseCompatibleTextRendering = true;
			this.optScanFileTypes_Default.UseVisualStyleBackColor = true;
			// 
			// lblIn
			// 
			this.lblIn.AlternateFont = null;
			resources.ApplyResources(this.lblIn, "lblIn");
			this.lblIn.ForeColor = System.Drawing.Color.Black;
			this.lblIn.MainFont = null;
			this.lblIn.Name = "lblIn";
			// 
			// chkIncludeSubFolders
			// 
			resources.ApplyResources(this.chkIncludeSubFolders, "chkIncludeSubFolders");
			this.chkIncludeSubFolders.Checked = true;
			this.chkIncludeSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIncludeSubFolders.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.chkIncludeSubFolders.Name = "chkIncludeSubFolders";
			this.chkIncludeSubFolders.UseVisualStyleBackColor = true;
			// 
			// ucWhat2SearchLocation_Multi
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblDragDrop);
			this.Controls.Add(this.picDragDrop);
			this.Controls.Add(this.lstWhat2SearchLocation);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.lblCustomScanLocation);
			this.Controls.Add(this.lblWhat2Scan);
			this.Controls.Add(this.pnlFileTypes);
			this.Controls.Add(this.chkIncludeSubFolders);
			resources.ApplyResources(this, "$this");
			this.Name = "ucWhat2SearchLocation_Multi";
			((System.ComponentModel.ISupportInitialize)(this.picDragDrop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnScan)).EndInit();
			this.pnlFileTypes.ResumeLayout(false);
			this.pnlFileTypes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Class Properties

		/// <summary>
		/// After a successful Scan click, holds one entry per checked folder path, each with the
		/// value 1, for whatever code hosts this control.
		/// </summary>
		public List<KeyValuePair<string, int>> CustomScanItems { get; set; }

		#endregion
	}
}
