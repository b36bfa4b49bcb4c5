using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Runtime.Serialization;
using CalsaDex.AIPRegistration;

namespace CalsaDex.AIPRegistration {
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ReBrandType", Namespace="http://schemas.datacontract.org/2004/07/AIPWCF")]
    public enum ReBrandType
    {
        [EnumMember()]
        AIP,
        
        [EnumMember()]
        QuavoTor_IP,
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="eResultCodes", Namespace="http://schemas.datacontract.org/2004/07/AIPWCF")]
    public enum eResultCodes
    {
        [EnumMember()]
        SUCCESS = 200,
        
        [EnumMember()]
        USER_CREATED = 2,
        
        [EnumMember()]
        USER_ALREADY_EXSISTS = 3,
        
        [EnumMember()]
        ERROR = 4,
        
        [EnumMember()]
        INVALID_TOKEN = 5,
        
        [EnumMember()]
        BAD_REQUEST = 6,
        
        [EnumMember()]
        INTERNAL_ERROR = 7,
        
        [EnumMember()]
        NO_RECORDS_FOUND = 8,
        
        [EnumMember()]
        INVALID_HOST_NAME = 9,
        
        [EnumMember()]
        INVALID_USER = 10,
        
        [EnumMember()]
        INACTIVE_ACCOUNT = 11,
        
        [EnumMember()]
        EMAIL_NOT_VERIFIED = 12,
        
        [EnumMember()]
        USER_CREATED_EMAIL_NOT_SENT = 13,
        
        [EnumMember()]
        INVALIDEMAILFORMAT = 16,
        
        [EnumMember()]
        UNKNOWNEXCEPTION = 17,
        
        [EnumMember()]
        BLACKLISTEDDOMAINS = 18,
        
        [EnumMember()]
        EMAILADDRESSWITHNONASCIICHARS = 19,
        
        [EnumMember()]
        RECORD_ADDED = 20,
        
        [EnumMember()]
        RECORD_NOT_ADDED = 21,
        
        [EnumMember()]
        USER_DEVICE_REGISTERED = 22,
        
        [EnumMember()]
        USER_DEVICE_NOT_REGISTERED = 23,
        
        [EnumMember()]
        NO_TEMPLATE_FOUND = 24,
        
        [EnumMember()]
        NEW_DEVICE_MARKED_CONFIRMED = 25,
        
        [EnumMember()]
        NEW_DEVICE_MARKED_SUSPICIOUS = 26,
        
        [EnumMember()]
        NEW_DEVICE_LOGIN = 27,
        
        [EnumMember()]
        MAX_LOGIN_ATTEMPT = 28,
        
        [EnumMember()]
        RECORD_ALREADY_EXIST = 29,
        
        [EnumMember()]
        CHANGED_PASSWORD_FOUND = 30,
        
        [EnumMember()]
        INVALID_OTP = 31,
        
        [EnumMember()]
        OTP_MATCHED = 32,
        
        [EnumMember()]
        OTP_NOT_SENT = 33,
        
        [EnumMember()]
        LOGIN_OTP_SENT = 34,
        
        [EnumMember()]
        SUSPICIOUS_DEVICE_CONFIRMATION_EMAIL_SENT = 35,
        
        [EnumMember()]
        EMAIL_SENT_SUCCESS = 250,
        
        [EnumMember()]
        EMAIL_ID_ALREADY_EXIST = 350,
        
        [EnumMember()]
        FAILURE = 400,
        
        [EnumMember()]
        EMAIL_SENT_FAILURE = 500,

        [EnumMember()]
        INCORRECT_PASSWORD = 550,

    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="AIPRegistration.IAIP")]
    public interface IAIP
    {
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/GetData", ReplyAction="http://tempuri.org/IAIP/GetDataResponse")]
        string GetData(int value);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/RegisterUser", ReplyAction="http://tempuri.org/IAIP/RegisterUserResponse")]
        cRetVal RegisterUser(cUser cUser);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/GenerateToken", ReplyAction="http://tempuri.org/IAIP/GenerateTokenResponse")]
        cRetVal GenerateToken(string Email);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/ForgotPassword", ReplyAction="http://tempuri.org/IAIP/ForgotPasswordResponse")]
        cRetVal ForgotPassword(cUserDetails cuser);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/RegisterUser_ReBrand", ReplyAction="http://tempuri.org/IAIP/RegisterUser_ReBrandResponse")]
        cRetVal RegisterUser_ReBrand(cUser cUser, ReBrandType cRebrandType);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/GenerateToken_ReBrand", ReplyAction="http://tempuri.org/IAIP/GenerateToken_ReBrandResponse")]
        cRetVal GenerateToken_ReBrand(string Email, ReBrandType cRebrandType);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAIP/ForgotPassword_ReBrand", ReplyAction="http://tempuri.org/IAIP/ForgotPassword_ReBrandResponse")]
        cRetVal ForgotPassword_ReBrand(cUserDetails cuser, ReBrandType cRebrandType);
    }

    [DataContract(Name="cUser", Namespace="http://schemas.datacontract.org/2004/07/AIPWCF")]
    public class cUser
    {
        [DataMember()]
        public string Device { get; set; }

        [DataMember()]
        public string Email { get; set; }
    }

    [DataContract(Name="cUserDetails", Namespace="http://schemas.datacontract.org/2004/07/AIPWCF")]
    public class cUserDetails
    {
        [DataMember()]
        public string Email { get; set; }

        [DataMember()]
        public string Password { get; set; }
    }

    [DataContract(Name="cRetVal", Namespace="http://schemas.datacontract.org/2004/07/AIPWCF")]
    public class cRetVal
    {
        [DataMember()]
        public eResultCodes ErrorCode { get; set; }

        [DataMember()]
        public string ErrorMsg { get; set; }
    }

    public class AIPClient : ClientBase<IAIP>
    {
        public AIPClient() : base("BasicHttpBinding_IAIP")
        {
        }

        public cRetVal RegisterUser(cUser cUser)
        {
            return Channel.RegisterUser(cUser);
        }

        public cRetVal ForgotPassword(cUserDetails cuser)
        {
            return Channel.ForgotPassword(cuser);
        }
    }
}
