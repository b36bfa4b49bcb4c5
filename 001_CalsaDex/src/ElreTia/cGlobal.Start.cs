using System;

namespace ElreTia
{
    public enum eUtilityKitCase { None, FullAccess }

    public static partial class cGlobal
    {
        public static eUtilityKitCase utilityKitCase;

        /// <summary>
        /// Items the unregistered copy may still clean.
        /// </summary>
        public static int GetTracesLeft()
        {
            return Math.Max(0, cRegDetails.MaxItemsToClean_NL - oSQLiteDB.GetNLItemCleaned());
        }

        /// <summary>
        /// Close nags left to show before the purchase offer stops.
        /// </summary>
        public static int GetRemainingNagCount()
        {
            return Math.Max(0, strSkipLogicCount - Convert.ToInt32(GetRegistryValue(RegKeyNagCount, 0)));
        }
    }
}
