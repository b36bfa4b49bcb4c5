using System.Runtime.Serialization;
using System.ServiceModel;

namespace CalsaDex.AIPRegistration
{
    [DataContract(Name = "cRetVal", Namespace = "http://schemas.datacontract.org/2004/07/AIPWCF")]
    public class cRetVal
    {
        [DataMember] public eResultCodes ErrorCode { get; set; }
        [DataMember] public string ErrorMsg { get; set; }
    }

    [DataContract(Name = "cUser", Namespace = "http://schemas.datacontract.org/2004/07/AIPWCF")]
    public class cUser
    {
        [DataMember] public string Device { get; set; }
        [DataMember] public string Email { get; set; }
    }

    [DataContract(Name = "cUserDetails", Namespace = "http://schemas.datacontract.org/2004/07/AIPWCF")]
    public class cUserDetails
    {
        [DataMember] public string Email { get; set; }
        [DataMember] public string Password { get; set; }
    }

    /// <summary>The account service client; its endpoint is "BasicHttpBinding_IAIP" in App.config.</summary>
    public class AIPClient : ClientBase<IAIP>
    {
        public cRetVal RegisterUser(cUser cUser) => Channel.RegisterUser(cUser);

        public cRetVal ForgotPassword(cUserDetails cuser) => Channel.ForgotPassword(cuser);
    }
}
