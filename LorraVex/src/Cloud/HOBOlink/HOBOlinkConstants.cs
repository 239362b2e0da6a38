/*
 * Holds the cloud endpoints and API tokens: fixed per-environment values plus two mutable statics,
 * SERVER_PATH and API_TOKEN, which start at production values and are overwritten by the account
 * service when the environment changes.
 */
namespace LorraVex.Cloud.HOBOlink
{
    public class HOBOlinkConstants
    {
        #region URLs 

        internal const string API_TOKEN_DEV = "<API_TOKEN_DEV>";
        internal const string API_TOKEN_PROD = "<API_TOKEN_PROD>";
        internal const string API_TOKEN_QA = "<API_TOKEN_PROD>";

        internal const string SERVER_PROD_PATH = "https://webservice.loggercloud.example/";
        internal const string SERVER_DEV_RC_PATH = "https://webservice-dev-rc.loggercloud.example/";
        internal const string SERVER_DEV_PATH = "https://webservice-dev.loggercloud.example/";
        internal const string SERVER_QA_PATH = "https://webservice-dev-qa.loggercloud.example/";

        /// <summary>
        /// A URL built from these statics picks up a change only when it is rebuilt, for example by
        /// GenerateURLs.
        /// </summary>
        internal static string API_TOKEN = "<API_TOKEN_PROD>";
        internal static string SERVER_PATH = "https://webservice.loggercloud.example/";

        public const string GET_FIRMWARE_VERSIONS = "loggerAPIV1/firmware/getLatestFWVersions";
        public const string GET_FIRMWARE = "loggerAPIV1/firmware/getLatestFWFile";

        internal const string BASE_API_PATH = "restv2.5/";
        internal const string LOGIN_API = "userAuthentication";
        internal const string AuthToken_API = "auth/token";
        internal const string Logger_Configuration_Api = "loggers/configurations";
        internal const string Logger_Data_Upload = "data/upload/channels/user";
        internal const string Logger_PUT_Api = "loggers";

        internal const string AuthTokenBearer = "Bearer";
        /// <summary>
        /// A format pattern with three slots; the second and third fill the serialNumber and
        /// configDate query parameters.
        /// </summary>
        internal const string DataUploadMinMax = "loggers/configurations/{0}/minmax?serialNumber={1}&configDate={2}";

        #endregion
    }
}
