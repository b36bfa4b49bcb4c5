// Stands in for the update server (App.config UpdateUrl*, UtilitiesUrl): answers GET /<name> with the file of that name kept in www/ beside the server, whatever the query.
using System.IO;
using System.Net;

namespace LocalServices
{
    public class UpdateServer : Server
    {
        protected override void Answer(HttpListenerContext c)
        {
            string sFile = Path.Combine(Path.GetDirectoryName(typeof(UpdateServer).Assembly.Location), "www", Path.GetFileName(c.Request.Url.AbsolutePath));
            if (File.Exists(sFile))
                Reply(c, 200, "text/plain", File.ReadAllText(sFile));
            else
                Reply(c, 404, "text/plain", "not found");
        }
    }
}
