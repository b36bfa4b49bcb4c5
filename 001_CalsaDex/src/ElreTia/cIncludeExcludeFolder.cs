using System;

namespace ElreTia
{
    /// <summary>
    /// A folder to scan or skip. Two entries are equal when their paths match with case ignored,
    /// as Windows paths do, whatever their IncludeSubDirectory flags; List.IndexOf and Remove
    /// rely on that.
    /// </summary>
    public class cIncludeExcludeFolder
    {
        public string Path { get; set; }
        public bool IncludeSubDirectory { get; set; }

        public cIncludeExcludeFolder(string sPath, bool isIncluded)
        {
            Path = sPath;
            IncludeSubDirectory = isIncluded;
        }

        public override bool Equals(object obj)
        {
            cIncludeExcludeFolder oOther = obj as cIncludeExcludeFolder;
            return oOther != null && string.Equals(Path, oOther.Path, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Path ?? string.Empty);
        }
    }
}
