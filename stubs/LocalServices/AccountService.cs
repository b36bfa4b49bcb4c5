// Stands in for the account service (WCF contract AIPRegistration.IAIP, basicHttpBinding) at /AIPRegistration.svc: RegisterUser records the user, ForgotPassword finds the user but has no mail service to send with. No licence keys.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace LocalServices
{
    public class AccountService : Server
    {
        static readonly XNamespace Wcf = "http://schemas.datacontract.org/2004/07/AIPWCF";

        protected override void Answer(HttpListenerContext c)
        {
            string sOp = (c.Request.Headers["SOAPAction"] ?? "").Trim('"').Split('/').Last();
            XDocument oBody = XDocument.Load(c.Request.InputStream);
            string sEmail = (string)oBody.Descendants(Wcf + "Email").FirstOrDefault() ?? "";
            string sUsers = Path.Combine(DataDir, "users.txt");
            bool bKnown = File.Exists(sUsers) && File.ReadLines(sUsers).Any(l => l.Split('\t')[1].Equals(sEmail, StringComparison.OrdinalIgnoreCase));
            Record("account.log", sOp + "\t" + sEmail);
            string sCode, sMsg;
            if (sOp == "RegisterUser")
            {
                if (bKnown) { sCode = "USER_ALREADY_EXSISTS"; sMsg = "User already exists"; }
                else
                {
                    Record("users.txt", sEmail + "\t" + ((string)oBody.Descendants(Wcf + "Device").FirstOrDefault() ?? "").Replace('\n', ' ').Replace('\r', ' '));
                    sCode = "USER_CREATED"; sMsg = "User created";
                }
            }
            else if (sOp == "ForgotPassword")
            {
                if (bKnown) { sCode = "EMAIL_SENT_FAILURE"; sMsg = "No mail service"; }
                else { sCode = "INVALID_USER"; sMsg = "Unknown user"; }
            }
            else
            {
                Reply(c, 500, "text/xml", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>Not offered: " + sOp + "</faultstring></s:Fault></s:Body></s:Envelope>");
                return;
            }
            Reply(c, 200, "text/xml", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + sOp + "Response xmlns=\"http://tempuri.org/\"><" + sOp
                + "Result xmlns:a=\"" + Wcf.NamespaceName + "\"><a:ErrorCode>" + sCode + "</a:ErrorCode><a:ErrorMsg>" + sMsg + "</a:ErrorMsg></" + sOp + "Result></" + sOp + "Response></s:Body></s:Envelope>");
        }
    }
}
