namespace ElreTia
{
    /// <summary>
    /// Function names cPersonalInformationType writes to its log with an error.
    /// </summary>
    public static class IdSecureMessages
    {
        public const string PERSONAL_CLASS_LOAD_FUNCTION = "cPersonalInformationType.Load";
        public const string PERSONAL_CLASS_GET_DATA_FUNCTION = "cPersonalInformationType.GetData";
        public const string PERSONAL_CLASS_SAVE_FUNCTION = "cPersonalInformationType.Save";
        public const string PERSONAL_CLASS_UPDATE_FUNCTION = "cPersonalInformationType.Update";
        public const string PERSONAL_CLASS_DELETE_FUNCTION = "cPersonalInformationType.Delete";
        public const string PERSONAL_CLASS_DELETE_PERSONAL_INFOTYPE_FUNCTION = "cPersonalInformationType.DeletePersonalInformationType";
        public const string PERSONAL_CLASS_CHECK_IF_USED_FUNCTION = "cPersonalInformationType.CheckIfUsed";
        public const string PERSONAL_CLASS_GET_PERSONAL_INFO_BY_ID_FUNCTION = "cPersonalInformationType.GetPersonalInformationTypeId";
        public const string PERSONAL_CLASS_IS_PREDEFINED_PERSONAL_INFO_TYPE_FUNCTION = "cPersonalInformationType.IsPredefinedPersonalInformationType";
    }
}
