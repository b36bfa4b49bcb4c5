namespace ElreTia
{
    /// <summary>
    /// Progress details for one shredding job: error, status, completion and file and folder
    /// counts. Every property stores its value unchecked, so zero, negative and null values pass
    /// through as given.
    /// </summary>
    public class cShreddingProcessEventArg : cProgressEventArg
    {
        private int _errorNumber;

        private string _errorMessage;

        private int _statusCode;

        private string _shreddingStatus;

        private bool _finished;

        /// <summary>
        /// File and folder counts are kept separately. No total is derived from them here.
        /// </summary>
        private int _fileCount;

        private int _directoryCount;

        public int ErrorNumber
        {
            get
            {
                int result = this._errorNumber;
                return result;
            }
            set
            {
                this._errorNumber = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                string result = this._errorMessage;
                return result;
            }
            set
            {
                this._errorMessage = value;
            }
        }

        public int StatusCode
        {
            get
            {
                int result = this._statusCode;
                return result;
            }
            set
            {
                this._statusCode = value;
            }
        }

        public string ShreddingStatus
        {
            get
            {
                string result = this._shreddingStatus;
                return result;
            }
            set
            {
                this._shreddingStatus = value;
            }
        }

        public bool Finished
        {
            get
            {
                bool result = this._finished;
                return result;
            }
            set
            {
                this._finished = value;
            }
        }

        public int FileCount
        {
            get
            {
                int result = this._fileCount;
                return result;
            }
            set
            {
                this._fileCount = value;
            }
        }

        public int DirectoryCount
        {
            get
            {
                int result = this._directoryCount;
                return result;
            }
            set
            {
                this._directoryCount = value;
            }
        }

        /// <summary>
        /// Fields start at their defaults: zero counts and codes, null strings, and Finished false.
        /// </summary>
        public cShreddingProcessEventArg()
        {
        }
    }
}
