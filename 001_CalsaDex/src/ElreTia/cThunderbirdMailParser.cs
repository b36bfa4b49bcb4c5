namespace ElreTia
{
    public class cThunderbirdMailParser
    {
        /// <summary>
        /// Parses one mail of an mbox file (from its "From " line on).
        /// </summary>
        public cThunderbirdMail Parse(string sMail)
        {
            return cEmlParser.Parse<cThunderbirdMail, cThunderbirdMailAttachment>(sMail);
        }
    }
}
