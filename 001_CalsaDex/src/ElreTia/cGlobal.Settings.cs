namespace ElreTia
{
    public static partial class cGlobal
    {
        /// <summary>Outlook-integration build and registry values; their meaning is lost.</summary>
        public static string yZJGQeO5VhY = string.Empty, Q1ZGQdXl1ud = string.Empty, L5pGQ5jKn63 = string.Empty, BOYGQFitlL1 = string.Empty;

        public static bool ShowTestCodes;

        /// <summary>Debug logging on, as the general settings' debugger option asks.</summary>
        public static void EnableLogging()
        {
            Logging = true;
        }

        public static void DisableLogging()
        {
            Logging = false;
        }
    }

    public static class Constants
    {
        public const int FOLDER_LEVELPOLICY_POSITION = 0;
    }
}

namespace ElreTia.DTO
{
    public static class SettingsDTO
    {
        public const string LNG_PATHTYPE = nameof(LNG_PATHTYPE);
    }
}
