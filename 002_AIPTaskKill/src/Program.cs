using System.Diagnostics;

namespace AIP_TaskKill
{
    class Program
    {
        static void Main(string[] args)
        {
            // Matches by process name without extension; zero matches kills nothing.
            foreach (Process handle in Process.GetProcessesByName("AdvancedIdentityProtector"))
            {
                handle.Kill();
            }
        }
    }
}
