namespace CalsaDex.lang
{
    /// <summary>Personal-information type names the exclusion grid checks; each is its own name.</summary>
    public static class csLanguageHandler
    {
        public const string strPID10 = nameof(strPID10), strPID11 = nameof(strPID11), strPID12 = nameof(strPID12), strPID13 = nameof(strPID13),
            strPID14 = nameof(strPID14), strPID48 = nameof(strPID48), strPID53 = nameof(strPID53), strPID66 = nameof(strPID66), strPID67 = nameof(strPID67),
            strPID302 = nameof(strPID302), strPID1001 = nameof(strPID1001), strCustomInfo = nameof(strCustomInfo);
    }
}
