using System;
using System.IO;

namespace ElreTia
{
	/// <summary>
	/// Class to Un-Compress the Zip file.
	/// Uses Xceed Zip sdk API
	/// </summary>
	public class cFolderUncompress : IDisposable
	{
		/// <summary>
		/// Delegate to pass Progress events to the listener.
		/// </summary>
		/// <param name="oProgress">object that returns both Progress value of the activity being carried out along with Start Time of Activity.</param>
		public delegate void delShowUnCompressProgress(cProgressEventArg oProgress);
		/// <summary>
		/// Event Handler to invoke by passing Progress events to the listener.
		/// </summary>
		public event delShowUnCompressProgress ShowUnCompressProgress;
		private bool m_Stop;
		private string m_ArchiveName;
		private string mArchivePath;
		/// <summary>
		/// Instance of cXceedZip class.
		/// This class performs the main functions of Compression and Uncompression of Zip files.
		/// </summary>
		private cXceedZip m_Zip;
		private string m_ExtractionPath;
		private cProgressEventArg m_UnCompressArg;
		private cLogger m_Logger = new cLogger();

		/// <summary>
		/// To initialize the local member varibale for logging.
		/// </summary>
		private void InitialiseLog()
		{
			//Local member varibales of cLogger class.
			m_Logger.Logging = cGlobal.Logging;
			m_Logger.Area = cGlobal.Area;
			m_Logger.ClassName = GetType().ToString();
		}

		/// <summary>
		/// Constructor for the Class
		/// </summary>
		public cFolderUncompress()
		{
			//To initialize the local member varibale for logging.
			InitialiseLog();
			try
			{
				m_Stop = false;
				// A failure here is only logged, so the object can exist with no zip instance;
				// every UnCompress and FileExists call creates its own instance anyway.
				m_Zip = new cXceedZip();
			}
			catch (Exception ex)
			{
				//log exception
				m_Logger.WriteLog("Init Un-Compression", ex.Message);
			}
		}
		/// <summary>
		/// Whether to stop the UnCompression.
		/// </summary>
		public bool Stop
		{
			get { return m_Stop; }
			set { m_Stop = value; }
		}
		/// <summary>
		/// Name of the Archive File.
		/// </summary>
		public string ArchiveName
		{
			get { return m_ArchiveName; }
			set { m_ArchiveName = value; }
		}
		/// <summary>
		/// Path of the Archive file.
		/// </summary>
		public string ArchivePath
		{
			get { return mArchivePath; }
			set
			{
				//Add a backward slash at the end if its not present already
				mArchivePath = value;
				// The last character is read without a length check, so an empty string throws
				// here and a null value throws on Length; only a trailing backslash is added, and
				// a forward slash is not treated as a separator.
				if ((mArchivePath[(mArchivePath.Length - 1)].ToString()) != @"\")
					mArchivePath = mArchivePath + @"\";
			}
		}
		/// <summary>
		/// Path where the Archive file needs to be extracted.
		/// </summary>
		public string ExtractionPath
		{
			get { return m_ExtractionPath; }
			set { m_ExtractionPath = value; }
		}

		/// <summary>
		/// Method to perform the Un-Compress operation where the paths and file names are specified by calling method.
		/// </summary>
		/// <returns>TRUE if success and FALSE for failure</returns>
		public bool UnCompress()
		{
			bool bSucceeded = true;
			try
			{
				m_Stop = false;
				// The archive path always ends in a backslash once set through ArchivePath, so the
				// name is appended directly; if ArchivePath was never set, the name is used on its
				// own.
				return UnCompress(mArchivePath + m_ArchiveName, m_ExtractionPath);
			}
			catch (Exception ex)
			{
				//log exception
				m_Logger.WriteLog(@"Uncoimpress", ex.Message);
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Creates its own zip instance, and returns false both when the file is missing and when
		/// the check throws.
		/// </summary>
		public bool FileExists(string sZipFilePathName, string sFileName)
		{
			bool bSucceeded = true;
			try
			{
				//Instance of Xceed zip object
				m_Zip = new cXceedZip();
				bSucceeded = m_Zip.FileExists(sZipFilePathName, sFileName);
			}
			catch (Exception ex)
			{
				//log exception
				m_Logger.WriteLog(@"Check File Exists in Archive", ex.Message);
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Mehtod to Un-compress the Zip file.
		/// </summary>
		/// <param name="sArchivePathName">Zip File Path and Name</param>
		/// <param name="sExtractionPath">Extraction Path.</param>
		/// <returns>TRUE if Success and FALSE for failure</returns>
		public bool UnCompress(string sArchivePathName, string sExtractionPath)
		{
			// Stop is cleared on entry, so a request made before this call never cancels this
			// extraction.
			m_Stop = false;
			//for any exception canceling the UnCompressing operation bSucceeded flag is set to false.
			bool bSucceeded = true;
			try
			{
				//if user has stopped the UnCompression, then also the UnCompressing operation is canceled
				if (m_Stop)
					bSucceeded = false;
				
				//initialize progress event arguments object for the Un-compression process.
				m_UnCompressArg = new cProgressEventArg();
				m_UnCompressArg.Progress = 0;
				m_UnCompressArg.StartTime = DateTime.Now;

				//Instance of Xceed zip object
				m_Zip = new cXceedZip();
				//Source file is the file to extract from the archive
				m_Zip.SourceFileName = sArchivePathName;
				//Archive File Name is the destination folder where to extract the zip file
				m_Zip.ArchiveFileName = sExtractionPath;
				//Compression Level is 6 always.
				m_Zip.Compressionlevel = Xceed.Compression.CompressionLevel.Normal;
				//Progress Event handler to receive the status of the event.
				m_Zip.ZipProgress += new cXceedZip.delZipProgress(m_Zip_ZipProgress);
				// The result of the extraction becomes the return value and replaces the false set
				// above when Stop was already true.
				bSucceeded = m_Zip.ExtractArchive();
			}
			catch (Exception ex)
			{
				//log exception
				m_Logger.WriteLog("Un-Compression", ex.Message);
				bSucceeded = false;
			}
			return bSucceeded;
		}
		/// <summary>
		/// function to receive the progress event information
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">Progress event argument with the event information</param>
		void m_Zip_ZipProgress(object sender, cProgressEventArg e)
		{
			try
			{
				//invoke the function to update the progress on the GUI.
				if (ShowUnCompressProgress != null)
					ShowUnCompressProgress(e);
			}
			catch (Exception ex)
			{
				//log exception
				m_Logger.WriteLog("Un-Compression Progress", ex.Message);
			}
		}

		/// <summary>
		/// Method to Un-compress the selected files from the Zip file.
		/// </summary>
		/// <param name="sArchivePathName">Zip File Path and Name</param>
		/// <param name="sExtractionPath">Extraction Path.</param>
		/// <param name="sFilesToExtract">Files list which needs to be extracted from the archive.</param>
		/// <returns>TRUE if Success and FALSE for failure</returns>
		public bool UnCompress(string sArchivePathName, string sExtractionPath, string sFilesToExtract)
		{
			m_Stop = false;
			//for any exception canceling the UnCompressing operation bSucceeded flag is set to false.
			bool bSucceeded = true;
			try
			{
				//if user has stopped the UnCompression, then also the UnCompressing operation is cancelled
				if (m_Stop)
					bSucceeded = false;

				//initialize progress event arguments object for the Un-compression process.
				m_UnCompressArg = new cProgressEventArg();
				m_UnCompressArg.Progress = 0;
				m_UnCompressArg.StartTime = DateTime.Now;

				//Instance of Xceed zip object
				m_Zip = new cXceedZip();
				//Compression Level is 6 always.
				m_Zip.Compressionlevel = Xceed.Compression.CompressionLevel.Normal;
				//Progress Event handler to receive the status of the event.
				m_Zip.ZipProgress += new cXceedZip.delZipProgress(m_Zip_ZipProgress);
                // Files to extract are passed as one string, and the last argument is passed as an
                // empty string.
                bSucceeded = m_Zip.ExtractArchive(sArchivePathName, sExtractionPath, sFilesToExtract, string.Empty);
			}
			catch (Exception ex)
			{
				//log exception
				if (ex.Message == "Invalid CRH header.")
				{
					m_Logger.WriteLog(@"Un-Compression-Error", ex.Message);
					// The archive path is appended to the message text itself rather than passed
					// as a second argument.
					m_Logger.WriteLog(@"Un-Compression-Error-File Corrupt" + sArchivePathName);
				}
				bSucceeded = false;
			}
			finally
			{ }

			return bSucceeded;
		}

		/// <summary>
		/// To Dispose allocated memory and objects.
		/// </summary>
		public void Dispose()
		{
			//Dispose the instance of Xceed zip object.
			if (m_Zip != null)
			{
				m_Zip = null;
			}

			//Dispose instance of Progress event argument class.
			if (m_UnCompressArg != null)
			{
				m_UnCompressArg = null;
			}

			//Dispose instance of cLogger
			if (m_Logger != null)
			{
				m_Logger = null;
			}
		}

	}
}
