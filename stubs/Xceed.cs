// Stand-in for Xceed Zip for .NET (not served): the members the code calls, handing on to DotNetZip.
using System.IO;
using Ionic.Zip;

namespace Xceed.Compression
{
    public enum CompressionLevel { Normal = 6 }
}

namespace Xceed.Zip
{
    using Xceed.FileSystem;

    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public class ZipArchive
    {
        readonly string zip;
        public ZipArchive(AbstractFile file) { zip = file.Path; }
        public AbstractFile GetFile(string name) => new AbstractFile { Path = zip, Entry = name };
    }
}

namespace Xceed.FileSystem
{
    public class AbstractFile
    {
        internal string Path, Entry;
        public bool Exists
        {
            get
            {
                if (Entry == null) return File.Exists(Path);
                using (ZipFile z = ZipFile.Read(Path)) return z.ContainsEntry(Entry);
            }
        }
        public Stream OpenRead()
        {
            if (Entry == null) return File.OpenRead(Path);
            MemoryStream s = new MemoryStream();
            using (ZipFile z = ZipFile.Read(Path)) z[Entry].Extract(s);
            s.Position = 0;
            return s;
        }
    }

    public class DiskFile : AbstractFile
    {
        public DiskFile(string path) { Path = path; }
    }
}
