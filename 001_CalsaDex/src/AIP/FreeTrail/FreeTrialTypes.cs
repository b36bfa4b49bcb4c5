namespace AIP.FreeTrail
{
    public enum FreeKeyAction { RequestKey, VerifyKey, UpdateCleanStatus }

    /// <summary>The free-key server's plain-text integer replies.</summary>
    public enum FreeTrialKeyStatus { ERROR, SUCCESS, KEY_ALREADY_USED, EMAIL_ALREADY_SEND }

    public class WebClientEx : System.Net.WebClient
    {
    }
}
