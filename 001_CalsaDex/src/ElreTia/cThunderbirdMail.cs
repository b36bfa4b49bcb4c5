namespace ElreTia
{
    /// <summary>
    /// One mail of a Thunderbird mbox file; ThunderbirdMailIndex and ThunderbirdMailIndexLength locate its text in the file.
    /// </summary>
    public class cThunderbirdMail : cEml
    {
        public int ThunderbirdMailIndex { get; set; }
        public int ThunderbirdMailIndexLength { get; set; }
    }
}
