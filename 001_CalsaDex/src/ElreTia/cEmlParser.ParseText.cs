using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace ElreTia
{
    public partial class cEmlParser
    {
        /// <summary>
        /// Parses one mail's text. Subject, bodies and attachment contents are kept as they stand in the text (still transfer-encoded).
        /// </summary>
        public cEml Parse(string sEml)
        {
            return Parse<cEml, cAttachment>(sEml);
        }

        internal static M Parse<M, A>(string sEml) where M : cEml, new() where A : cAttachment, new()
        {
            MimeMessage oMsg = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(sEml.StartsWith("From ") ? sEml.Substring(sEml.IndexOf('\n') + 1) : sEml)));
            MimeEntity oBody = oMsg.Body;
            M oEml = new M();
            oEml.From = oMsg.Headers[HeaderId.From];
            oEml.To = oMsg.To.Select(a => a.ToString()).ToList();
            oEml.SentDate = oMsg.Headers[HeaderId.Date];
            oEml.Subject = Raw(oMsg.Headers.FirstOrDefault(h => h.Id == HeaderId.Subject)?.RawValue);
            oEml.MessageID = oMsg.MessageId;
            oEml.CharSet = oBody?.ContentType.Charset;
            oEml.ContentTransferEncoding = oBody?.Headers[HeaderId.ContentTransferEncoding]?.Trim().ToLower();
            oEml.Attachments = new List<cAttachment>();
            if (oBody is Multipart)
                oEml.Parts = new List<cEmlPart>();
            foreach (MimeEntity oEntity in oMsg.BodyParts)
            {
                MemoryStream oRaw = new MemoryStream();
                if (oEntity is MessagePart oMessagePart)
                    oMessagePart.Message.WriteTo(oRaw);
                else
                    ((MimePart)oEntity).Content?.WriteTo(oRaw);
                string sContent = Raw(oRaw.ToArray()), sEncoding = oEntity.Headers[HeaderId.ContentTransferEncoding]?.Trim().ToLower();
                TextPart oText = oEntity as TextPart;
                if (oText != null && !oEntity.IsAttachment && (oText.IsPlain ? oEml.TextBody : oText.IsHtml ? oEml.HTMLBody : "") == null)
                {
                    if (oText.IsPlain)
                        oEml.TextBody = sContent;
                    else
                        oEml.HTMLBody = sContent;
                    oEml.Parts?.Add(new cEmlPart { ContentType = oEntity.ContentType.MimeType, CharSet = oEntity.ContentType.Charset, ContentTransferEncoding = sEncoding });
                }
                else
                {
                    oEml.Attachments.Add(new A { FileName = (oEntity as MimePart)?.FileName ?? oEntity.ContentDisposition?.FileName ?? "attachment", ContentTransferEncoding = sEncoding, Content = sContent });
                }
            }
            return oEml;
        }

        private static string Raw(byte[] arrData)
        {
            return arrData == null ? null : Encoding.UTF8.GetString(arrData).Trim();
        }
    }
}
