/*
 * Holds the server base paths and endpoint suffixes for this cloud; request URLs are built by
 * plain concatenation of SERVER_PATH and a suffix, e.g. SERVER_PATH + loggers.
 */
namespace LorraVex.Cloud.InTempVerify
{
    public class InTempVerifyConstants
    {
        internal const string SERVER_PROD_PATH = "https://webservice.cloudportal.example/itv/";
        internal const string SERVER_DEV_RC_PATH = "https://webservice-stg.cloudportal.example/itv/";
        internal const string SERVER_DEV_PATH = "https://webservice-dev.devportal.example/itv/";
        internal const string SERVER_QA_PATH = "https://webservice-dev-qa.devportal.example/itv/";
        internal const string SERVER_STAND_BY_PATH = "https://webservice-rc.cloudportal.example/itv/";

        /// <summary>
        /// The only mutable member: a static shared by every service instance, starting at the dev
        /// path and replaced by ChangeEnvironment; each base ends in a slash so suffixes append
        /// directly.
        /// </summary>
        internal static string SERVER_PATH = SERVER_DEV_PATH;

        internal const string REQUESTING_APP = "ITV";
        internal const string LOGIN_API = "account/authenticate/";
        internal const string REGISTER_API = "account/new";
        internal const string ACTIVATE_ACCOUNT = "account/verify";
        internal const string PASSWORD_RESET_REQUEST = "account/password/reset/request";
        internal const string VERIFY_PASSWORD_RESET_REQUEST = "account/password/reset/verify";
        internal const string LOGGERS_API = "loggers";
        internal const string UPLOAD_API = "data";
        internal const string RESEND_ACCOUNT_ACTIVATION_CODE_API = "account/activation/resend/request";

    }
}
