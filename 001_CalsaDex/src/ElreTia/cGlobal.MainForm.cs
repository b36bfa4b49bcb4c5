namespace ElreTia
{
    public static partial class cGlobal
    {
        /// <summary>
        /// The main window; frmMains sets it in its constructor.
        /// </summary>
        public static CalsaDex.frmMains MainForm;
    }
}
