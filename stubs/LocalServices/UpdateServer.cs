// Stands in for the update server (App.config UpdateUrl*, UtilitiesUrl): answers GET /<name> with the file of that name kept in www/ beside the server, whatever its case and the query.
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace LocalServices
{
    public class UpdateServer : Server
    {
        protected override void Answer(HttpListenerContext c)
        {
            string sFile = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(UpdateServer).Assembly.Location), "www"))
                .FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(c.Request.Url.AbsolutePath), StringComparison.OrdinalIgnoreCase));
            if (sFile != null)
                Reply(c, 200, "text/plain", File.ReadAllText(sFile));
            else
                Reply(c, 404, "text/plain", "not found");
        }
    }
}
