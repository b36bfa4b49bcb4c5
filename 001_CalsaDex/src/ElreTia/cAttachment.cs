using System;
using System.IO;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace ElreTia
{
	/// <summary>
	/// Class that would encapsulate all the functions necessary for list attaments in the input email files
	/// </summary>
	public class cAttachment
	{
		#region class variables
		/// <summary>
		/// StartIndex and EndIndex hold positions in the source mail data; their exact meaning is
		/// set by the code that fills them.
		/// </summary>
		private long m_nStart;
		private long m_nEnd;
		private string m_mimeType;
		private string m_mimeBodyEncoding;
		private string m_mimeCharset;
		private string m_attachmentFilename;
		/// <summary>
		/// Stored as object because it can hold either base64 text or a raw zip blob; callers must
		/// check the type before casting.
		/// </summary>
		private object m_Content;
		private string m_Name;
		#endregion

		/// <summary>
		/// Unlike the other fields this one has no access modifier, so it defaults to private.
		/// </summary>
		string m_contentDisposition;

		#region Class Properties
		/// <summary>
		/// Content Type of the Attachment
		/// </summary>
		public string ContentType
		{
			get
			{
				return m_mimeType;
			}
			set { m_mimeType = value; }
		}
		/// <summary>
		/// Attachment encoding type
		/// </summary>
		public string ContentTransferEncoding
		{
			get { return m_mimeBodyEncoding; }
			set { m_mimeBodyEncoding = value; }
		}
		/// <summary>
		/// Attachment character set
		/// </summary>
		public string CharSet
		{
			get { return m_mimeCharset; }
			set { m_mimeCharset = value; }
		}
		/// <summary>
		/// Attachment File name
		/// </summary>
		public string FileName
		{
			get { return m_attachmentFilename; }
			set { m_attachmentFilename = value; }
		}
		/// <summary>
		/// Attachment content which can be base64 encoded or the zip blob (as seen in converted emails)
		/// </summary>
		public object Content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}
		/// <summary>
		/// attachment name the part name parameter
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		/// <summary>
		/// attachment content disposition
		/// </summary>
		public string ContentDisposition
		{
			get { return m_contentDisposition; }
			set { m_contentDisposition = value; }
		}

		public long StartIndex
		{
			get { return m_nStart; }
			set { m_nStart = value; }
		}

		public long EndIndex
		{
			get { return m_nEnd; }
			set { m_nEnd = value; }
		}
		#endregion Class Properties

		/// <summary>
		/// Nothing is initialised, so every string property stays null and both indexes stay 0
		/// until they are set.
		/// </summary>
		public cAttachment()
		{
			//Class constructor, does not do anything now but may be useful during debug
		}
	}
}
