namespace ElreTia
{
    public class cLicense
    {
        /// <summary>
        /// Switches on the licences of the bundled third-party components before they are used.
        /// Their stand-ins need none, so nothing is to be done.
        /// </summary>
        public static void TurnistOnLicense()
        {
        }
    }
}
