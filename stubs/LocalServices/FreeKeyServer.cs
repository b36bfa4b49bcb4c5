// Stands in for the free-trial key server (AIP.FreeTrail.FreeAppTrialProtection): records each request and always refuses; no key is ever issued or accepted.
using System.Net;

namespace LocalServices
{
    public class FreeKeyServer : Server
    {
        // The plain-text integer of FreeTrialKeyStatus.KEY_ALREADY_USED; SUCCESS (1) is never sent.
        public const string Refusal = "2";

        protected override void Answer(HttpListenerContext c)
        {
            Record("freekey.log", c.Request.Url.PathAndQuery);
            Reply(c, 200, "text/plain", Refusal);
        }
    }
}
