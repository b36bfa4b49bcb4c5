// Stands in for the Windows URL-history COM object (CUrlHistory with IUrlHistoryStg2 and IEnumSTATURL) that UrlHistoryManager drives:
// the history is a local file, one "url TAB title TAB last visit (UTC file time)" line per page ($URLHISTORY_FILE, else LocalApplicationData/UrlHistory/history.txt).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using ElreTia;

namespace UrlHistory
{
    internal interface IUrlHistoryStg2
    {
        void AddUrl(string pocsUrl, string pocsTitle, cEnums.UrlAddFlags dwFlags);
        void DeleteUrl(string pocsUrl, int dwFlags);
        void QueryUrl(string pocsUrl, cEnums.UrlQueryFlags dwFlags, ref StatUrlData lpSTATURL);
        object EnumUrls { get; }
        void ClearHistory();
    }

    internal interface IEnumSTATURL
    {
        void MoveNext(int celt, ref StatUrlData rgelt, ref int pceltFetched);
        void Skip(int celt);
        void Reset();
        void Clone(ref IEnumSTATURL ppenum);
        void SetFilter(string poszFilter, cEnums.UrlFilterFlags dwFlags);
    }

    internal class UrlHistoryClass : IUrlHistoryStg2
    {
        static string Store => Environment.GetEnvironmentVariable("URLHISTORY_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UrlHistory", "history.txt");

        static List<string[]> Read() => File.Exists(Store) ? File.ReadAllLines(Store).Select(l => l.Split('\t')).Where(a => a.Length == 3).ToList() : new List<string[]>();

        static void Write(IEnumerable<string[]> lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Store)));
            File.WriteAllLines(Store, lines.Select(a => string.Join("\t", a)).ToArray());
        }

        static StatUrlData ToStat(string[] a)
        {
            long t = long.Parse(a[2]);
            var ft = new FILETIME { dwLowDateTime = (int)t, dwHighDateTime = (int)(t >> 32) };
            return new StatUrlData { Location = a[0], Title = a[1], CreationTime = ft, LastAccessTime = ft, LastModifiedTime = ft };
        }

        public void AddUrl(string pocsUrl, string pocsTitle, cEnums.UrlAddFlags dwFlags)
        {
            var rest = Read().Where(a => a[0] != pocsUrl).ToList();
            rest.Add(new[] { pocsUrl, (pocsTitle ?? "").Replace('\t', ' ').Replace('\n', ' '), DateTime.UtcNow.ToFileTimeUtc().ToString() });
            Write(rest);
        }

        public void DeleteUrl(string pocsUrl, int dwFlags) => Write(Read().Where(a => a[0] != pocsUrl).ToList());

        public void ClearHistory() => File.Delete(Store);

        public void QueryUrl(string pocsUrl, cEnums.UrlQueryFlags dwFlags, ref StatUrlData lpSTATURL)
        {
            var a = Read().FirstOrDefault(x => x[0] == pocsUrl);
            if (a == null) throw new FileNotFoundException(pocsUrl);
            lpSTATURL = ToStat(a);
        }

        public object EnumUrls => new UrlEnum { all = Read() };

        class UrlEnum : IEnumSTATURL
        {
            internal List<string[]> all;
            string filter = "";
            int pos;

            List<string[]> Items => all.Where(a => a[0].StartsWith(filter, StringComparison.OrdinalIgnoreCase)).ToList();

            public void MoveNext(int celt, ref StatUrlData rgelt, ref int pceltFetched)
            {
                var items = Items;
                pceltFetched = pos < items.Count ? 1 : 0;
                if (pceltFetched == 1) rgelt = ToStat(items[pos++]);
            }

            public void Skip(int celt) => pos += celt;
            public void Reset() => pos = 0;
            public void Clone(ref IEnumSTATURL ppenum) => ppenum = new UrlEnum { all = all, filter = filter, pos = pos };
            public void SetFilter(string poszFilter, cEnums.UrlFilterFlags dwFlags) { filter = poszFilter ?? ""; pos = 0; }
        }
    }
}
