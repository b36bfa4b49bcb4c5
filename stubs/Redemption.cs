// Stand-in for Redemption (RDO, a COM library over Outlook/MAPI, hosts not here): the members the code calls.
// Mail is kept as .eml files, read and written with MimeKit: <root>/<profile>/<store>/<folder>/.../*.eml, where root is
// %RDO_STORE_ROOT% or <LocalAppData>/Outlook, and Logon also takes a full folder path as the profile. Entry ids are paths.
// A contact is an .eml with "X-Message-Class: IPM.Contact" and an "X-Contact-<Field>" header per field.
// The session needs RedemptionLoader.Register(dll, true) first, as the COM class needs regsvr32.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;
using MimeKit;

namespace Redemption
{
    public enum TxStoreKind { skPstAnsi, skPstUnicode, skPublicFolders }
    public enum rdoFolderKind { fkGeneric, fkSearch }
    public enum rdoDeleteFlags { dfSoftDelete }

    public static class RedemptionLoader
    {
        static bool registered;
        public static void Register(string dllPath, bool register) => registered = register;
        public static bool IsRegistered(string dllPath) => registered;
    }

    public class RDOSessionClass
    {
        string dir;
        public RDOSessionClass() { if (!RedemptionLoader.IsRegistered(null)) throw new COMException("Class not registered", unchecked((int)0x80040154)); }
        static string Root => Environment.GetEnvironmentVariable("RDO_STORE_ROOT") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook");
        public string OutlookVersion => "16.0";
        public bool LoggedOn => dir != null;
        public string ProfileName { get; private set; }
        public object Profiles => new RDOProfilesClass(Directory.Exists(Root) ? Directory.GetDirectories(Root).Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0]);
        public RDOStores Stores => new RDOStores(dir);
        public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindow, object noMailbox)
        {
            string p = Convert.ToString(profileName), d = Path.IsPathRooted(p) ? p : Path.Combine(Root, p);
            if (!Directory.Exists(d)) throw new COMException("Profile not found: " + p);
            dir = d; ProfileName = p;
        }
        public void Logoff() => dir = null;
        public RDOMail GetMessageFromID(string entryID, object storeID, object flags) => RDOMail.Open(entryID);
    }

    public class RDOProfilesClass
    {
        readonly string[] names;
        internal RDOProfilesClass(string[] n) { names = n; }
        public int Count => names.Length;
        public string this[int index] => names[index - 1];
    }

    public class RDOStores
    {
        readonly List<RDOStore> list;
        internal RDOStores(string profileDir) { list = Directory.GetDirectories(profileDir).OrderBy(d => d).Select(d => (RDOStore)new RDOPstStore(d)).ToList(); }
        public int Count => list.Count;
        [IndexerName("Stores")]
        public RDOStore this[int index] => list[index - 1];
        public RDOStore Item(int index, int flags) => list[index - 1];
        public RDOStore GetStoreFromID(string entryID, int flags) => list.FirstOrDefault(s => s.EntryID == entryID);
        public RDOPstStore AddPSTStore(string path, object format, object displayName) => throw RDOPstStore.NoPst();
    }

    public class RDOStore
    {
        internal readonly string Dir;
        internal RDOStore(string d) { Dir = d; }
        public string Name => Path.GetFileName(Dir);
        public string EntryID => Dir;
        public TxStoreKind StoreKind => TxStoreKind.skPstUnicode;
        public RDOFolder IPMRootFolder => new RDOFolder(Dir, this);
    }

    public class RDOPstStore : RDOStore
    {
        internal RDOPstStore(string d) : base(d) { }
        public string PstPath => Dir;
        public void Remove() => throw NoPst();
        internal static Exception NoPst() => new NotSupportedException("Stores are folders of .eml files; .pst files can't be added or removed.");
    }

    public class RDOFolder
    {
        readonly string dir;
        internal RDOFolder(string d, RDOStore s) { dir = d; Store = s; }
        public RDOStore Store { get; }
        public string Name => Path.GetFileName(dir);
        public rdoFolderKind FolderKind => rdoFolderKind.fkGeneric;
        public IEnumerable<RDOFolder> Folders => Directory.GetDirectories(dir).OrderBy(d => d).Select(d => new RDOFolder(d, Store));
        public RDOItems Items => new RDOItems(dir);
    }

    public class RDOItems
    {
        readonly string dir;
        internal RDOItems(string d) { dir = d; }
        string[] Files => Directory.GetFiles(dir, "*.eml").OrderBy(f => f).ToArray();
        public int Count => Files.Length;
        public RDOMail Add(object type) => new RDOMail(Path.Combine(dir, Guid.NewGuid().ToString("N") + ".eml"), new MimeMessage());
        public IEnumerator<RDOMail> GetEnumerator() => Files.Select(RDOMail.Open).GetEnumerator();
    }

    public class RDOMail
    {
        internal readonly string P;
        internal MimeMessage M;
        internal List<MimeEntity> Atts;
        string text, html;
        internal RDOMail(string path, MimeMessage m) { P = path; Init(m); }
        internal static RDOMail Open(string path)
        {
            MimeMessage m = MimeMessage.Load(path);
            return m.Headers["X-Message-Class"] == "IPM.Contact" ? new RDOContactItem(path, m) : new RDOMail(path, m);
        }
        internal void Init(MimeMessage m)
        {
            TextPart t = m.BodyParts.OfType<TextPart>().FirstOrDefault(x => x.IsPlain && !x.IsAttachment), h = m.BodyParts.OfType<TextPart>().FirstOrDefault(x => x.IsHtml && !x.IsAttachment);
            M = m; text = t?.Text; html = h?.Text;
            Atts = m.BodyParts.Where(e => e != t && e != h).ToList();
        }
        public string Subject { get => M.Subject ?? ""; set => M.Subject = value; }
        public string Body { get => text ?? Strip(html) ?? ""; set { text = value; html = null; } }
        public string HTMLBody { get => html ?? "<html><body><pre>" + WebUtility.HtmlEncode(text) + "</pre></body></html>"; set { html = value; if (text != null) text = Strip(value); } }
        public string RTFBody { get; set; }
        public int BodyFormat { get => (int)(html != null ? OlBodyFormat.olFormatHTML : OlBodyFormat.olFormatPlain); set => html = value == (int)OlBodyFormat.olFormatPlain ? null : HTMLBody; }
        public string MessageClass => M.Headers["X-Message-Class"] ?? "IPM.Note";
        public string EntryID => P;
        public string SenderName => M.From.Mailboxes.Select(Show).FirstOrDefault() ?? "";
        public string To => string.Join("; ", M.To.Mailboxes.Select(Show));
        public DateTime ReceivedTime => M.Date == DateTimeOffset.MinValue ? File.GetLastWriteTime(P) : M.Date.LocalDateTime;
        public RDOAttachments Attachments => new RDOAttachments(this);
        public void Save() { Build(); M.WriteTo(P); }
        public void SaveAs(string path, object type)
        {
            if (Equals(type, OlSaveAsType.olHTML)) File.WriteAllText(path, HTMLBody);
            else { Build(); M.WriteTo(path); }
        }
        public void Delete(rdoDeleteFlags flags) => File.Delete(P);
        void Build()
        {
            BodyBuilder b = new BodyBuilder { TextBody = text, HtmlBody = html };
            foreach (MimeEntity e in Atts) (e.ContentId != null && !e.IsAttachment ? b.LinkedResources : b.Attachments).Add(e);
            M.Body = b.ToMessageBody();
        }
        static string Show(MailboxAddress a) => string.IsNullOrEmpty(a.Name) ? a.Address : a.Name;
        static string Strip(string h) => h == null ? null : WebUtility.HtmlDecode(Regex.Replace(h, "<[^>]*>", ""));
    }

    public class RDOContactItem : RDOMail
    {
        internal RDOContactItem(string path, MimeMessage m) : base(path, m) { }
        string G([CallerMemberName] string n = null) => M.Headers["X-Contact-" + n] ?? "";
        void S(string v, [CallerMemberName] string n = null) { M.Headers.Remove("X-Contact-" + n); if (!string.IsNullOrEmpty(v)) M.Headers.Add("X-Contact-" + n, v); }
        public DateTime Birthday
        {
            get => DateTime.TryParse(G(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.MinValue;
            set => S(value == DateTime.MinValue ? null : value.ToString("yyyy-MM-dd"));
        }
        public string AssistantName { get => G(); set => S(value); }
        public string AssistantTelephoneNumber { get => G(); set => S(value); }
        public string Business2TelephoneNumber { get => G(); set => S(value); }
        public string BusinessAddress { get => G(); set => S(value); }
        public string BusinessFaxNumber { get => G(); set => S(value); }
        public string BusinessTelephoneNumber { get => G(); set => S(value); }
        public string CallbackTelephoneNumber { get => G(); set => S(value); }
        public string CarTelephoneNumber { get => G(); set => S(value); }
        public string CompanyMainTelephoneNumber { get => G(); set => S(value); }
        public string FullName { get => G(); set => S(value); }
        public string Home2TelephoneNumber { get => G(); set => S(value); }
        public string HomeAddress { get => G(); set => S(value); }
        public string HomeFaxNumber { get => G(); set => S(value); }
        public string HomeTelephoneNumber { get => G(); set => S(value); }
        public string ISDNNumber { get => G(); set => S(value); }
        public string MobileTelephoneNumber { get => G(); set => S(value); }
        public string OtherAddress { get => G(); set => S(value); }
        public string OtherFaxNumber { get => G(); set => S(value); }
        public string OtherTelephoneNumber { get => G(); set => S(value); }
        public string PagerNumber { get => G(); set => S(value); }
        public string PrimaryTelephoneNumber { get => G(); set => S(value); }
    }

    public class RDOAttachments
    {
        readonly RDOMail m;
        internal RDOAttachments(RDOMail mail) { m = mail; }
        public int Count => m.Atts.Count;
        public RDOAttachment this[int index] => new RDOAttachment(m, m.Atts[index - 1]);
        public IEnumerator<RDOAttachment> GetEnumerator() => m.Atts.ToList().Select(e => new RDOAttachment(m, e)).GetEnumerator();
        public void Remove(int index) => m.Atts.RemoveAt(index - 1);
        public RDOAttachment Add(object source, object type, object position, object displayName)
        {
            string f = Convert.ToString(source), n = Convert.ToString(displayName ?? Path.GetFileName(f));
            MimePart p = new MimePart(MimeTypes.GetMimeType(n)) { Content = new MimeContent(new MemoryStream(File.ReadAllBytes(f))), ContentTransferEncoding = ContentEncoding.Base64, FileName = n };
            m.Atts.Add(p);
            return new RDOAttachment(m, p);
        }
    }

    public class RDOAttachment
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        readonly RDOMail m;
        MimeEntity e;
        internal RDOAttachment(RDOMail mail, MimeEntity entity) { m = mail; e = entity; }
        public string FileName => e is MessagePart mp ? mp.ContentDisposition?.FileName ?? mp.Message.Subject + ".msg" : ((MimePart)e).FileName ?? "";
        public string DisplayName => FileName;
        public OlAttachmentType Type => e is MessagePart ? OlAttachmentType.olEmbeddeditem : OlAttachmentType.olByValue;
        public int Size => Bytes().Length;
        public object get_Fields(int propTag) => propTag == 0x3712001E ? e.ContentId : null;
        public void SaveAsFile(string path) => File.WriteAllBytes(path, Bytes());
        public string AsText
        {
            get => e is TextPart t ? t.Text : Latin1.GetString(Bytes());
            set { if (e is TextPart t) t.Text = value; else ((MimePart)e).Content = new MimeContent(new MemoryStream(Latin1.GetBytes(value))); }
        }
        public void CopyTo(RDOAttachment target)
        {
            MimePart s = (MimePart)e, c = new MimePart(s.ContentType.MimeType) { Content = s.Content, ContentTransferEncoding = ContentEncoding.Base64, FileName = s.FileName };
            m.Atts[m.Atts.IndexOf(target.e)] = c;
            target.e = c;
        }
        // Attachments are written with their mail by RDOMail.Save.
        public void Save() { }
        public void Delete() => m.Atts.Remove(e);
        byte[] Bytes()
        {
            MemoryStream s = new MemoryStream();
            if (e is MessagePart mp) mp.Message.WriteTo(s); else ((MimePart)e).Content.DecodeTo(s);
            return s.ToArray();
        }
    }

    public interface ISafeMailItem
    {
        object Item { get; set; }
        string Body { get; }
        void Import(string path, int type);
    }

    public class SafeMailItemClass : ISafeMailItem
    {
        public object Item { get; set; }
        public string Body => ((RDOMail)Item).Body;
        public void Import(string path, int type) => ((RDOMail)Item).Init(MimeMessage.Load(path));
    }
}
