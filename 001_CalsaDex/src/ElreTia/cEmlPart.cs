/*
 * Holds the settings, text and two position values for one part of a message as independent
 * mutable fields. The class does no parsing or checking of its own, so the meaning and consistency
 * of these values depend on whichever code sets them.
 */
namespace ElreTia
{
	public class cEmlPart
	{
		private bool xrfc2646;

		private string charSet;

		private string contentType;

		private string contentTransferEncoding;

		/// <summary>
		/// The two indices are independent: setting one does not adjust or check the other.
		/// </summary>
		private long startIndex;

		private long endIndex;

		private string body;

		private string boundarySignature;

		public string CharSet
		{
			get
			{
				return this.charSet;
			}
			set
			{
				this.charSet = value;
			}
		}

		public string ContentType
		{
			get
			{
				return this.contentType;
			}
			set
			{
				this.contentType = value;
			}
		}

		public string ContentTransferEncoding
		{
			get
			{
				return this.contentTransferEncoding;
			}
			set
			{
				this.contentTransferEncoding = value;
			}
		}

		public long StartIndex
		{
			get
			{
				return this.startIndex;
			}
			set
			{
				this.startIndex = value;
			}
		}

		public long EndIndex
		{
			get
			{
				return this.endIndex;
			}
			set
			{
				this.endIndex = value;
			}
		}

		public string Body
		{
			get
			{
				return this.body;
			}
			set
			{
				this.body = value;
			}
		}

		public bool XRFC2646
		{
			get
			{
				return this.xrfc2646;
			}
			set
			{
				this.xrfc2646 = value;
			}
		}

		public string BoundarySignature
		{
			get
			{
				return this.boundarySignature;
			}
			set
			{
				this.boundarySignature = value;
			}
		}

		/// <summary>
		/// Only the flag is set here. The string fields stay null and both indices stay zero until
		/// they are assigned.
		/// </summary>
		public cEmlPart()
		{
			this.xrfc2646 = false;
		}
	}
}
