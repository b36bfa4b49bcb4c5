/*
 * Carries progress details for a shredding run on top of cProgressEventArg: error details, status
 * as both a code and text, a completion flag, and counts of files and directories. Each property
 * is a plain get/set over its own backing field with no checks, so whoever raises the event fills
 * in the values and handlers read them back unchanged.
 */
namespace ElreTia
{
    public class cShreddingProcessEventArg : cProgressEventArg
    {
        private int _errorNumber;

        private string _errorMessage;

        private int _statusCode;

        private string _shreddingStatus;

        private bool _finished;

        private int _fileCount;

        private int _directoryCount;

        public int ErrorNumber
        {
            get
            {
                return this._errorNumber;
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
                return this._errorMessage;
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
                return this._statusCode;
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
                return this._shreddingStatus;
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
                return this._finished;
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
                return this._fileCount;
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
                return this._directoryCount;
            }
            set
            {
                this._directoryCount = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default: zero for the counts and codes, null for the message
        /// and status strings, and false for Finished, until the raiser sets them.
        /// </summary>
        public cShreddingProcessEventArg()
        {
        }
    }
}
