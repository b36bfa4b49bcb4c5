using System.Collections.Generic;
using CalsaDex;

namespace ElreTia
{
    public static partial class cGlobal
    {
        /// <summary>
        /// The one registry settings and nag store of the running program.
        /// </summary>
        public static cRegistrySettings oSQLiteDB = new cRegistrySettings();
        public static cWhat2Search oWhat2Search;
        public static Dictionary<short, cUtilitiesDetails> dictUtilities = new Dictionary<short, cUtilitiesDetails>();
        public static cEnums.eType2Run TheType2Run;
    }
}
