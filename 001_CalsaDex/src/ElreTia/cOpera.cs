using System;
using System.IO;

namespace ElreTia
{
    /// <summary>
    /// Opera engine: the Chrome engine on Opera's profile folder; its callbacks are registered
    /// through the three methods below.
    /// </summary>
    public class cOpera : cGoogleChrome
    {
        public delegate void delProgress(cProgressEventArg oProgress);
        public delegate void delItemFound(int nItemFound, object[] itemFoundArray);
        public delegate void delCardFound(int nItemFound, object[] itemFoundArray);

        public cOpera()
            : base(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Opera Software", "Opera Stable"))
        {
        }

        public bool IsInstalled()
        {
            return this.Installed;
        }

        public void AddProgressHandler(delProgress oProgress)
        {
            this.ShowProgress += p => oProgress(p);
        }

        public void AddItemFoundHandler(delItemFound oItemFound)
        {
            this.ItemFoundProgress += (n, a) => oItemFound(n, a);
        }

        public void SetCardFoundHandler(delCardFound oCardFound)
        {
            this.mCardFound = (n, a) => oCardFound(n, a);
        }
    }
}
