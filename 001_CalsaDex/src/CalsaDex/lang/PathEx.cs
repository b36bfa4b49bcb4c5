/*
 * Wraps System.IO.Path so that a directory lookup returns an empty string instead of null, and the
 * first part of a combined path gets a trailing separator.
 */
using System.IO;

namespace CalsaDex.lang
{
    public static class PathEx
    {
        public static string GetDirectoryName(string path)
        {
            // Path.GetDirectoryName gives null for a root or a null path.
            return Path.GetDirectoryName(path) ?? "";
        }

        public static string Combine(string path1, string path2)
        {
            return Path.Combine(AddBackSlash(path1), path2);
        }

        public static string AddBackSlash(this string path)
        {
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path = path + Path.DirectorySeparatorChar;

            return path;
        }
    }
}
