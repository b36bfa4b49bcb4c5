using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ElreTia
{
    /// <summary>
    /// Reads and writes "[Section]" / "Key=Value" files in managed code, with the rules of the
    /// Windows profile functions: names match with case ignored, values are trimmed, and a
    /// missing file, section or key reads as empty.
    /// </summary>
    public class cIniFile
    {
        private readonly string m_sPath;

        public cIniFile(string sPath)
        {
            m_sPath = sPath;
        }

        public string[] GetSectionNames()
        {
            return ReadLines(m_sPath).Select(SectionOf).Where(s => s != null).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        }

        public List<KeyValuePair<string, string>> GetSectionValuesAsList(string sSection)
        {
            List<KeyValuePair<string, string>> lsValues = new List<KeyValuePair<string, string>>();
            bool bInSection = false;
            foreach (string sLine in ReadLines(m_sPath))
            {
                string sName = SectionOf(sLine);
                if (sName != null)
                {
                    bInSection = string.Equals(sName, sSection, StringComparison.OrdinalIgnoreCase);
                }
                else if (bInSection)
                {
                    int nPos = sLine.IndexOf('=');
                    if (nPos > 0 && !sLine.TrimStart().StartsWith(";"))
                    {
                        lsValues.Add(new KeyValuePair<string, string>(sLine.Substring(0, nPos).Trim(), sLine.Substring(nPos + 1).Trim()));
                    }
                }
            }
            return lsValues;
        }

        public string IniReadValue(string sSection, string sKey)
        {
            return GetSectionValuesAsList(sSection).Where(kv => string.Equals(kv.Key, sKey, StringComparison.OrdinalIgnoreCase)).Select(kv => kv.Value).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// Replaces the key's value, or adds the key at the end of its section, or adds the
        /// section at the end of the file. The file is created when missing.
        /// </summary>
        public void IniWriteValue(string sSection, string sKey, string sValue)
        {
            List<string> lsLines = ReadLines(m_sPath).ToList();
            int nSection = -1, nInsert = lsLines.Count;
            for (int i = 0; i < lsLines.Count; i++)
            {
                string sName = SectionOf(lsLines[i]);
                if (sName != null)
                {
                    if (nSection >= 0)
                    {
                        nInsert = i;
                        break;
                    }
                    if (string.Equals(sName, sSection, StringComparison.OrdinalIgnoreCase))
                    {
                        nSection = i;
                    }
                }
                else if (nSection >= 0)
                {
                    int nPos = lsLines[i].IndexOf('=');
                    if (nPos > 0 && string.Equals(lsLines[i].Substring(0, nPos).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
                    {
                        lsLines[i] = sKey + "=" + sValue;
                        File.WriteAllLines(m_sPath, lsLines);
                        return;
                    }
                }
            }
            if (nSection < 0)
            {
                lsLines.Add("[" + sSection + "]");
                nInsert = lsLines.Count;
            }
            while (nSection >= 0 && nInsert > nSection + 1 && lsLines[nInsert - 1].Trim().Length == 0)
            {
                nInsert--;
            }
            lsLines.Insert(nInsert, sKey + "=" + sValue);
            File.WriteAllLines(m_sPath, lsLines);
        }

        private static string[] ReadLines(string sPath)
        {
            return File.Exists(sPath) ? File.ReadAllLines(sPath) : new string[0];
        }

        private static string SectionOf(string sLine)
        {
            string sTrim = sLine.Trim();
            return sTrim.StartsWith("[") && sTrim.EndsWith("]") ? sTrim.Substring(1, sTrim.Length - 2).Trim() : null;
        }
    }
}
