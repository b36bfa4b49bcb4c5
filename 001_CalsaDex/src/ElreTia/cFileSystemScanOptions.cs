using System;
using System.Collections.Generic;

namespace ElreTia
{
	/// <summary>
	/// Class to encapsulate the various File System scanning options supported.
	/// </summary>
	public class cFileSystemScanOptions : IDisposable
	{
		/// <summary>
		/// Search options which are common in all of the screens CBE, FCR, HCS
		/// </summary>
		private cCommonSearchOptions m_SearchOptions;

		/// <summary>
		/// Whether to check new files only or all files.
		/// If set to TRUE then the files will be checked only after the Last Scan Time.
		/// </summary>
		private SearchInSpecificTime m_CheckNewFilesOnly;

		/// <summary>
		/// Contains the last scan time.
		/// Used when CheckNewFilesOnly is set to TRUE
		/// </summary>
		private DateTime m_CheckDate;

		/// <summary>
		/// Type of file filtering to be done.
		/// This is part of a Ternary Switch that defines filters or search parameters
		/// </summary>
		private SearchInFilters m_FileTypeScanOptions;

		/// <summary>
		/// To specify whether to perform the operation only for the size less than <see cref="MaxSizeLimit"/>
		/// If TRUE then all the files smaller than the MaxSizeLimit will be processed.
		/// If FALSE then there will no size restriction on the files.
		/// </summary>
		private bool m_SizeLimit;

		/// <summary>
		/// Max Size of the file to process.
		/// </summary>
		private int m_MaxSizeLimit;

		#region unused
		/// <summary>
		/// List of the file patterns which needs to be inchided
		/// </summary>
		private List<string> m_InclusionList;

		/// <summary>
		/// List of the file patterns which needs to be excluded
		/// </summary>
		private List<string> m_ExclusionList;
		#endregion

		/// <summary>
		/// File type serach level
		/// </summary>
		private FileSearchLocationOptions m_SearchLocationOptions;

		/// <summary>
		/// List of the folders which needs to be Include
		/// </summary>
		private List<cIncludeExcludeFolder> m_IncludeFolderList;

		/// <summary>
		/// List of the folders which needs to be Exclude
		/// </summary>
		private List<cIncludeExcludeFolder> m_ExcludeFolderList;


		/// <summary>
		/// Constructor for the class cFileSystemScanOptions 
		/// </summary>
		public cFileSystemScanOptions()
		{
			//Reset the variables before they are used in case some external caller has modified them
			m_CheckNewFilesOnly = SearchInSpecificTime.SearchIrrespectiveOfTime;
			// MinValue means no cut-off date; it only applies when CheckNewFilesOnly asks for a
			// time-based search.
			m_CheckDate = DateTime.MinValue;
			m_FileTypeScanOptions = SearchInFilters.SearchInDefaultFilters;
			// These nulls are replaced a few lines below, so after construction every list is
			// empty and never null unless a caller sets it to null.
			m_InclusionList = null;
			m_ExclusionList = null;
			m_SearchLocationOptions = FileSearchLocationOptions.SearchInUserProfile;
			m_IncludeFolderList = null;
			m_ExcludeFolderList = null;

			//Allocate memory for the lists.
			m_InclusionList = new List<string>();
			m_ExclusionList = new List<string>();
			m_ExcludeFolderList = new List<cIncludeExcludeFolder>();
			m_IncludeFolderList = new List<cIncludeExcludeFolder>();
		}
		
		/// <summary>
		/// Destructor to free the memory allocated
		/// </summary>
		~cFileSystemScanOptions()
		{
			//Just call the Dispose operation do the main freeing of the memory allocated
			Dispose(false);
		}

		/// <summary>
		/// Property to define whether to specify maximum file size limit
		/// </summary>
		public bool SizeLimit
		{
			get { return m_SizeLimit; }
			set { m_SizeLimit = value; }
		}
		/// <summary>
		/// Property to define whether Maximum size limit if specified
		/// </summary>
		public int MaxSizeLimit
		{
			// No range is enforced; the value has an effect only when SizeLimit is true, and the
			// unit is set by whoever reads it.
			get { return m_MaxSizeLimit; }
			set { m_MaxSizeLimit = value; }
		}
		/// <summary>
		/// Property to define whether to search for new files or all files in the search path.
		/// </summary>
		public SearchInSpecificTime CheckNewFilesOnly
		{
			get { return m_CheckNewFilesOnly; }
			set { m_CheckNewFilesOnly = value; }
		}
		/// <summary>
		/// Property to store the date since when to consider for new files.
		/// </summary>
		public DateTime CheckDate
		{
			get { return m_CheckDate; }
			set { m_CheckDate = value; }
		}
		/// <summary>
		/// File type search level e.g. All Local Disks, User Profiles etc.
		/// </summary>
		public FileSearchLocationOptions SearchLocationOptions
		{
			get { return m_SearchLocationOptions; }
			set { m_SearchLocationOptions = value; }
		}
		/// <summary>
		/// Property indicating the File Scanning Options (Filters) to be applied.
		/// </summary>
		public SearchInFilters FileTypeScanOptions
		{
			get { return m_FileTypeScanOptions; }
			set { m_FileTypeScanOptions = value; }
		}
		
		#region Unused
		/// <summary>
		/// Property to return list of the file patterns which needs to be Included
		/// </summary>
		public List<string> InclusionList
		{
			// The setter stores the caller's list itself, so later edits by either side are seen
			// by both, and Dispose clears that shared list.
			get { return m_InclusionList; }
			set { m_InclusionList = value; }
		}
		/// <summary>
		/// Property to return list of the file patterns which needs to be excluded.
		/// </summary>
		public List<string> ExclusionList
		{
			get { return m_ExclusionList; }
			set { m_ExclusionList = value; }
		}
		#endregion

		/// <summary>
		/// Property to return list of the folders which needs to be Included
		/// </summary>
		public List<cIncludeExcludeFolder> IncludeFolderList
		{
			// Replacing the list through this setter means Dispose will clear the new list,
			// including one the caller still holds.
			get { return m_IncludeFolderList; }
			set { m_IncludeFolderList = value; }
		}
		/// <summary>
		/// Property to return list of the folders which needs to be Excluded
		/// </summary>
		public List<cIncludeExcludeFolder> ExcludeFolderList
		{
			get { return m_ExcludeFolderList; }
			set { m_ExcludeFolderList = value; }
		}

		/// <summary>
		/// Property to return the search options to be applied
		/// </summary>
		public cCommonSearchOptions SearchOptions
		{
			// This object is created outside the class but disposed in Dispose, so the caller
			// should not dispose it as well.
			get { return m_SearchOptions; }
			set { m_SearchOptions = value; }
		}

		public void Dispose()
		{
			Dispose(true);
			// Once cleanup has run, the finalizer is not needed.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Managed members are touched only on an explicit Dispose; from the finalizer they may
			// already have been collected, so nothing is done.
			if (disposing == true)
			{
				// The null checks let Dispose run more than once without error.
				if (m_SearchOptions != null)
				{
					m_SearchOptions.Dispose();
					m_SearchOptions = null;
				}
				if (m_InclusionList != null)
				{
					m_InclusionList.Clear();
					m_InclusionList = null;
				}
				if (m_ExclusionList != null)
				{
					m_ExclusionList.Clear();
					m_ExclusionList = null;
				}
				if (m_IncludeFolderList != null)
				{
					m_IncludeFolderList.Clear();
					m_IncludeFolderList = null;
				}
				if (m_ExcludeFolderList != null)
				{
					m_ExcludeFolderList.Clear();
					m_ExcludeFolderList = null;
				}
			}
		}
	}
}
