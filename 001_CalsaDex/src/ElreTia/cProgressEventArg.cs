using System;

namespace ElreTia
{
    public class cProgressEventArg : EventArgs
    {
        public long Progress { get; set; }
        public long MaxLimit { get; set; }
        public DateTime StartTime { get; set; }
        public string CustomStatus { get; set; }
        public string FileName { get; set; }
        public string Path { get; set; }

        public int ProgressPercentage
        {
            get { return MaxLimit > 0 ? (int)(Progress * 100 / MaxLimit) : 0; }
        }
    }
}
