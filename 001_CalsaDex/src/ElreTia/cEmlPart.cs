namespace ElreTia
{
	/// <summary>
	/// One section of a stored message. Only holds values: no property checks or converts what it
	/// is given, and the two offsets are never compared with each other.
	/// </summary>
	public class cEmlPart
	{
		/// <summary>
		/// RFC 2646 defines format=flowed text, where soft line breaks may be rejoined.
		/// </summary>
		private bool xrfc2646;

		private string charSet;

		private string contentType;

		private string contentTransferEncoding;

		/// <summary>
		/// A long, so offsets past int range are allowed. Nothing stops a negative value or an end
		/// before the start.
		/// </summary>
		private long startIndex;

		private long endIndex;

		private string body;

		private string boundarySignature;

		public string CharSet
		{
			get
			{
				string text = this.charSet;
				return text;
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
				string text = this.contentType;
				return text;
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
				string text = this.contentTransferEncoding;
				return text;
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
				long num = this.startIndex;
				return num;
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
				long num = this.endIndex;
				return num;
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
				string text = this.body;
				return text;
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
				bool flag = this.xrfc2646;
				return flag;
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
				string text = this.boundarySignature;
				return text;
			}
			set
			{
				this.boundarySignature = value;
			}
		}

		public cEmlPart()
		{
			// Parts start as not flowed until a header marks them so. The string fields stay null
			// until set.
			this.xrfc2646 = false;
		}
	}
}
