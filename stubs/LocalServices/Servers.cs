// Stands in for the program's three servers on 127.0.0.1 (see UpdateServer, FreeKeyServer, AccountService); Main starts them all.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LocalServices
{
    public abstract class Server
    {
        // Where the servers record what they are sent: $LOCALSERVICES_DATA, else ~/.local/share/LocalServices.
        public static string DataDir
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("LOCALSERVICES_DATA") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local/share/LocalServices");
                Directory.CreateDirectory(d);
                return d;
            }
        }

        protected static void Record(string sFile, string sLine)
        {
            lock (typeof(Server)) File.AppendAllText(Path.Combine(DataDir, sFile), DateTime.Now.ToString("s") + "\t" + sLine + "\n");
        }

        protected abstract void Answer(HttpListenerContext c);

        // Listens on the prefix; false when the port is already taken (a server is running there).
        public bool Start(string sPrefix)
        {
            HttpListener l = new HttpListener();
            l.Prefixes.Add(sPrefix);
            try { l.Start(); }
            catch (Exception e) when (e is HttpListenerException || e is System.Net.Sockets.SocketException) { return false; }
            new Thread(() =>
            {
                while (l.IsListening)
                {
                    HttpListenerContext c = l.GetContext();
                    try { Answer(c); }
                    catch (Exception e) { Reply(c, 500, "text/plain", e.Message); }
                }
            }) { IsBackground = true }.Start();
            return true;
        }

        protected static void Reply(HttpListenerContext c, int nStatus, string sType, string sBody)
        {
            byte[] a = Encoding.UTF8.GetBytes(sBody);
            c.Response.StatusCode = nStatus;
            c.Response.ContentType = sType + "; charset=utf-8";
            c.Response.OutputStream.Write(a, 0, a.Length);
            c.Response.Close();
        }

        public static void StartAll()
        {
            new UpdateServer().Start("http://127.0.0.1:8731/");
            new FreeKeyServer().Start("http://127.0.0.1:8732/");
            new AccountService().Start("http://127.0.0.1:8733/");
        }

#if LOCALSERVICES
        static void Main()
        {
            StartAll();
            Thread.Sleep(Timeout.Infinite);
        }
#endif
    }
}
