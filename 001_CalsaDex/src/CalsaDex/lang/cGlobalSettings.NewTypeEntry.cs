namespace CalsaDex.lang
{
    public static partial class cGlobalSettings
    {
        // The type list's "create new" entry, its id, and the type-table filter on Id.
        public const string strNewPersonalInformationType = "-- Create New --", strNewPersonalInformationTypeID = "-1", nPersonalInformationTypeNoId = "Id = ";
    }
}
