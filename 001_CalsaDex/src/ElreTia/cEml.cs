/*
 * Holds one parsed email message as plain data: header values, the text and HTML bodies, child
 * parts, attachments and a boundary string, each kept in a private field behind a get/set
 * property. The class does no parsing or validation of its own, so whatever code fills it decides
 * what each value contains. Headers held as lists (To, Cc, Received, ReturnPath, XAntiAbuse) can
 * take several values, the rest are single strings, and XRFC2646 is the only flag. The constructor
 * creates no lists, so every list property reads null until a caller assigns one.
 */
using System.Collections.Generic;

namespace ElreTia
{
    /// <summary>
    /// Callers must assign a new list to To, Cc, Received, ReturnPath, XAntiAbuse, Parts or
    /// Attachments before adding to it, because reading any of them on a fresh instance yields null
    /// and an Add call would throw NullReferenceException.
    /// </summary>
    public class cEml
    {
        #region Structure
        // http://tools.ietf.org/html/rfc822
        // http://tools.ietf.org/html/rfc2045
        // http://tools.ietf.org/html/rfc2046
        // http://tools.ietf.org/html/rfc2047

        #endregion Structure

        public cEml()
        {
            // Setting XRFC2646 here gives the same value a bool field already has by default;
            // every other field keeps its default of null for strings and lists, or zero for the
            // two ints.
            XRFC2646 = false;
        }

        #region "Properties"
        public string From { get { return this._sFrom; } set { this._sFrom = value; } }
        /// <summary>
        /// The setter stores the caller's list reference rather than a copy, so later changes made
        /// through either reference are seen by both.
        /// </summary>
        public List<string> To { get { return this._lstTo; } set { this._lstTo = value; } }
        public List<string> Cc { get { return this._lstCc; } set { this._lstCc = value; } }
        /// <summary>
        /// The date is kept as the raw string; nothing here parses or checks it, so an unparseable
        /// value is stored as given.
        /// </summary>
        public string SentDate { get { return this._sDate; } set { this._sDate = value; } }
        /// <summary>
        /// Unlike To and Cc, Bcc is a single string, so several Bcc addresses have to be held
        /// together in one value.
        /// </summary>
        public string Bcc { get { return this._sBcc; } set { this._sBcc = value; } }
        public string Subject { get { return this._sSubject; } set { this._sSubject = value; } }
        public string MessageID { get { return this._sMessageID; } set { this._sMessageID = value; } }
        public string InReplyTo { get { return this._sInReplyTo; } set { this._sInReplyTo = value; } }
        public string MIMEVersion { get { return this._sMIMEVersion; } set { this._sMIMEVersion = value; } }
        /// <summary>
        /// CharSet and ContentType are separate properties, so nothing here keeps a charset named
        /// inside ContentType in step with CharSet.
        /// </summary>
        public string CharSet { get { return this._sCharSet; } set { this._sCharSet = value; } }
        public string ContentType { get { return this._sContentType; } set { this._sContentType = value; } }
        public string ContentLanguage { get { return this._sContentLanguage; } set { this._sContentLanguage = value; } }
        public string ContentTransferEncoding { get { return this._sContentTransferEncoding; } set { this._sContentTransferEncoding = value; } }
        public string ContentDisposition { get { return this._sContentDisposition; } set { this._sContentDisposition = value; } }
        public string Precedence { get { return this._sPrecedence; } set { this._sPrecedence = value; } }
        public string References { get { return this._sReferences; } set { this._sReferences = value; } }
        public string DeliveredTo { get { return this._sDeliveredTo; } set { this._sDeliveredTo = value; } }
        /// <summary>
        /// One list entry per Received header lets the whole chain of hops be kept in the order the
        /// caller adds them.
        /// </summary>
        public List<string> Received { get { return this._lstReceived; } set { this._lstReceived = value; } }
        public string ReceivedSPF { get { return this._sReceivedSPF; } set { this._sReceivedSPF = value; } }
        public string XAutoreply { get { return this._sXAutoreply; } set { this._sXAutoreply = value; } }
        public string XMimeOLE { get { return this._sXMimeOLE; } set { this._sXMimeOLE = value; } }
        public string XMSMailPriority { get { return this._sXMSMailPriority; } set { this._sXMSMailPriority = value; } }
        public string XMailer { get { return this._sXMailer; } set { this._sXMailer = value; } }
        /// <summary>
        /// Stored as text, not a number, so the priority value is kept exactly as it was set.
        /// </summary>
        public string XPriority { get { return this._sXPriority; } set { this._sXPriority = value; } }
        public string XCrHashedPuzzle { get { return this._sXCrHashedPuzzle; } set { this._sXCrHashedPuzzle = value; } }
        public string XCrPuzzleId { get { return this._sXCrPuzzleId; } set { this._sXCrPuzzleId = value; } }
        public string ThreadIndex { get { return this._sThreadIndex; } set { this._sThreadIndex = value; } }
        public string AuthenticationResults { get { return this._sAuthenticationResults; } set { this._sAuthenticationResults = value; } }
        public List<string> ReturnPath { get { return this._lstReturnPath; } set { this._lstReturnPath = value; } }
        public string AcceptLanguage { get { return this._sAcceptLanguage; } set { this._sAcceptLanguage = value; } }
        public string ThreadTopic { get { return this._sThreadTopic; } set { this._sThreadTopic = value; } }
        public string DKIMSignature { get { return this._sDKIMSignature; } set { this._sDKIMSignature = value; } }
        public string DomainKeySignature { get { return this._sDomainKeySignature; } set { this._sDomainKeySignature = value; } }
        public string XYahooNewmanProperty { get { return this._sXYahooNewmanProperty; } set { this._sXYahooNewmanProperty = value; } }
        public string XYahooNewmanId { get { return this._sXYahooNewmanId; } set { this._sXYahooNewmanId = value; } }
        public string XYMailOSG { get { return this._sXYMailOSG; } set { this._sXYMailOSG = value; } }
        public string XYahooSMTP { get { return this._sXYahooSMTP; } set { this._sXYahooSMTP = value; } }
        public string XApparentlyTo { get { return this._sXApparentlyTo; } set { this._sXApparentlyTo = value; } }
        public string XYMailISG { get { return this._sXYMailISG; } set { this._sXYMailISG = value; } }
        public string XOriginatingIP { get { return this._sXOriginatingIP; } set { this._sXOriginatingIP = value; } }
        public string XMSHasAttach { get { return this._sXMSHasAttach; } set { this._sXMSHasAttach = value; } }
        public string XMSTNEFCorrelator { get { return this._sXMSTNEFCorrelator; } set { this._sXMSTNEFCorrelator = value; } }
        public List<string> XAntiAbuse { get { return this._lstXAntiAbuse; } set { this._lstXAntiAbuse = value; } }
        public string XSource { get { return this._sXSource; } set { this._sXSource = value; } }
        public string XSourceArgs { get { return this._sXSourceArgs; } set { this._sXSourceArgs = value; } }
        public string XSourceDir { get { return this._sXSourceDir; } set { this._sXSourceDir = value; } }
        /// <summary>
        /// The only bool property; it stays false unless the code filling this object sets it.
        /// </summary>
        public bool XRFC2646 { get { return this._bXRFC2646; } set { this._bXRFC2646 = value; } }
        /// <summary>
        /// TextBody and HTMLBody are independent: setting one leaves the other unchanged, so a
        /// message may carry both, either or neither.
        /// </summary>
        public string TextBody { get { return this._sTextBody; } set { this._sTextBody = value; } }
        public string HTMLBody { get { return this._sHTMLBody; } set { this._sHTMLBody = value; } }
        /// <summary>
        /// Parts and Attachments hold nested cEmlPart and cAttachment objects; like the header
        /// lists, they start null.
        /// </summary>
        public List<cEmlPart> Parts { get { return this._lstEmlParts; } set { this._lstEmlParts = value; } }
        public List<cAttachment> Attachments { get { return this._lstAttachments; } set { this._lstAttachments = value; } }
        /// <summary>
        /// The boundary string is held apart from ContentType, so a caller that changes one has to
        /// update the other itself.
        /// </summary>
        public string BoundarySignature { get { return this._sBoundarySignature; } set { this._sBoundarySignature = value; } }
        /// <summary>
        /// EmlIndex and EmlIndexLength are plain ints that start at zero; nothing in this class
        /// sets or reads them beyond the property accessors.
        /// </summary>
        public int EmlIndex { get { return this._iIndex; } set { this._iIndex = value; } }
        public int EmlIndexLength { get { return this._iIndexLength; } set { this._iIndexLength = value; } }
        #endregion "Properties"

        #region Member Properties
        //Temporary Attachment Collection
        private List<cAttachment> _lstAttachments;

        //Temporary Collection of Emails. Ideally this is being spooled in to the parent email or family email, which will contain all strings.
        private List<cEmlPart> _lstEmlParts;

        /// <summary>
        /// Backing fields map one to one onto the public properties above; the properties add no
        /// logic, so reading or writing a field directly behaves the same.
        /// </summary>
        private int _iIndex;
        private int _iIndexLength;
        private string _sFrom;
        private List<string> _lstTo;
        private List<string> _lstCc;
        private string _sDate;
        private string _sBcc;
        private string _sSubject;
        private string _sMessageID;
        private string _sInReplyTo;
        private string _sMIMEVersion;
        private string _sCharSet;
        private string _sBoundarySignature;
        private string _sContentType;
        private string _sContentLanguage;
        private string _sContentTransferEncoding;
        private string _sContentDisposition;
        private string _sPrecedence;
        private string _sReferences;
        private string _sDeliveredTo;
        private List<string> _lstReceived;
        private string _sReceivedSPF;
        private string _sXAutoreply;
        private string _sXMimeOLE;
        private string _sXMSMailPriority;
        private string _sXMailer;
        private string _sXPriority;    //3 (Normal)    5 (Low)    1 (High)
        private string _sXCrHashedPuzzle;
        private string _sXCrPuzzleId;
        private string _sThreadIndex;
        private string _sAuthenticationResults;
        private List<string> _lstReturnPath;
        private string _sAcceptLanguage;
        private string _sThreadTopic;
        private string _sDKIMSignature;
        private string _sDomainKeySignature;
        private string _sXYahooNewmanProperty;
        private string _sXYahooNewmanId;
        private string _sXYMailOSG;
        private string _sXYahooSMTP;
        private string _sXApparentlyTo;
        private string _sXYMailISG;
        private string _sXOriginatingIP;
        private string _sXMSHasAttach;
        private string _sXMSTNEFCorrelator;
        private List<string> _lstXAntiAbuse;
        private string _sXSource;
        private string _sXSourceArgs;
        private string _sXSourceDir;
        private bool _bXRFC2646;
        private string _sTextBody;
        private string _sHTMLBody;

        #endregion Member Properties
    }
}
