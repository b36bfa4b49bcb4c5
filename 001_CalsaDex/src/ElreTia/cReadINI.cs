namespace ElreTia
{
    /// <summary>
    /// The INI reader of the Thunderbird and utility-kit code, set up through FileName. Section
    /// names come back joined by '\0', as the Windows profile functions return them.
    /// </summary>
    public class cReadINI
    {
        public string FileName { get; set; }

        public string GetSectionNames()
        {
            return string.Join("\0", new cIniFile(FileName).GetSectionNames());
        }

        public string GetValue(string sSection, string sKey)
        {
            return new cIniFile(FileName).IniReadValue(sSection, sKey);
        }

        public void ReadFromIni(string sSection, string sKey, ref string sValue)
        {
            sValue = GetValue(sSection, sKey);
        }
    }
}
