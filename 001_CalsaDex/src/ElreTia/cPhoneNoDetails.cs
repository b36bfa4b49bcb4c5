using System.Collections.Generic;

namespace ElreTia
{
    /// <summary>
    /// Support phone numbers from the update file: the default and a map from an old number to
    /// its replacement.
    /// </summary>
    public class cPhoneNoDetails
    {
        public string DefaultPhoneNo { get; set; }
        public Dictionary<string, string> PhoneListForUpdate { get; set; } = new Dictionary<string, string>();
    }
}
