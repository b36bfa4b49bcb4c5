namespace CalsaDex
{
    /// <summary>Language-file keys of the utility kit screen; each key is its own name.</summary>
    public static class IdSecureUI
    {
        public const string CalsaDex_frmMains_UtilityKit_Title = nameof(CalsaDex_frmMains_UtilityKit_Title), CalsaDex_ucUtilityKit_Powered_By = nameof(CalsaDex_ucUtilityKit_Powered_By),
            CalsaDex_uc_Strings_For_Install = nameof(CalsaDex_uc_Strings_For_Install), CalsaDex_uc_Strings_For_Installed = nameof(CalsaDex_uc_Strings_For_Installed);
    }
}
