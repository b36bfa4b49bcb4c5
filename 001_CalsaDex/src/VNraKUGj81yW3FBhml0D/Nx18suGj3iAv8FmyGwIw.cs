using System;
using System.IO;
using ElreTia;

namespace VNraKUGj81yW3FBhml0D
{
    /// <summary>
    /// Opera engine: the Chrome engine on Opera's profile folder; its callbacks are registered
    /// through the three methods below.
    /// </summary>
    public class Nx18suGj3iAv8FmyGwIw : cGoogleChrome
    {
        public delegate void htTwuPGzN3kwSW6phCgM(cProgressEventArg oProgress);
        public delegate void WrZvIDGzIGwtGjrsVCTn(int nItemFound, object[] itemFoundArray);
        public delegate void Vcu1tBGzl9sQU9CQiScu(int nItemFound, object[] itemFoundArray);

        public Nx18suGj3iAv8FmyGwIw()
            : base(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Opera Software", "Opera Stable"))
        {
        }

        public bool csXGzoQVwPj()
        {
            return this.Installed;
        }

        public void xtqGz07jq3U(htTwuPGzN3kwSW6phCgM oProgress)
        {
            this.ShowProgress += p => oProgress(p);
        }

        public void fGPGzaQLjKp(WrZvIDGzIGwtGjrsVCTn oItemFound)
        {
            this.ItemFoundProgress += (n, a) => oItemFound(n, a);
        }

        public void t6tGznd7ByU(Vcu1tBGzl9sQU9CQiScu oCardFound)
        {
            this.mCardFound = (n, a) => oCardFound(n, a);
        }
    }
}
