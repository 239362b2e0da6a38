/*
 * Holds the InTemp server roots, route fragments and API tokens that InTempAccountService joins
 * into request URLs. The const roots are fixed per environment. SERVER_PATH, FW_SERVER_PATH,
 * SHP_SERVER_PATH and API_TOKEN are static fields that start on production values and are
 * reassigned by ChangeEnvironment, so one switch changes them process-wide. Account URLs are plain
 * concatenation of root, REST_VERSION and route.
 */
namespace LorraVex.Cloud.InTemp
{
    public class InTempConstants
    {
        /// <summary>
        /// Ends in a slash so a route can follow directly, for example REST_VERSION plus LOGIN_API
        /// gives restv2.5/userAuthentication.
        /// </summary>
        internal const string REST_VERSION = "restv2.5/";

        internal const string SERVER_PROD_PATH = "https://webservice.cloudportal.example/";
        internal const string SERVER_DEV_RC_PATH = "https://webservice-rc.cloudportal.example/";
        internal const string SERVER_DEV_PATH = "https://webservice-dev.cloudportal.example/";
        internal const string SERVER_QA_PATH = "https://webservice-dev.cloudportal.example/";
        internal const string SERVER_STAGGING_PATH = "https://webservice-stg.cloudportal.example/";

        internal const string LOGIN_API = "userAuthentication";
        internal const string GET_DEVICE_NAME = "private/devicesNames/post";
        internal const string ITC_USER_PASSWORD_RESET_REQUEST = "passwordReset";
        internal const string LOCAL_USER_PASSWORD_RESET_REQUEST = "userpassword/forgotPassword";
        internal const string UPLOAD_API = "intemp/data";

        internal const string SHIPMENT_API_ROUTE = "ws/shipments/organization/";
        internal const string CREATE_SHIPMENT_API = "/shipment";
        internal const string GET_LOCATIONS_API = "/locations";
        internal const string GET_SHIPMENT_DETAILS_FROM_SHIPMENT_NUMBER_API = "/shipment/";
        internal const string GET_SHIPMENT_DETAILS_FROM_CONFIG_ID_API = "/config/";
        internal const string GET_SHIPMENT_DETAILS_FROM_LOGGER_SERIAL_NUMBER_API = "/logger/";

        /// <summary>
        /// ChangeEnvironment assigns the dev token for DEV, DEV_RC and AUT, and the production
        /// token for PROD, QA and STAGING.
        /// </summary>
        internal const string API_TOKEN_DEV = "<API_TOKEN_DEV>";
        internal const string API_TOKEN_PROD = "<API_TOKEN_PROD>";
        internal const string API_TOKEN_QA = "<API_TOKEN_PROD>";

        /// <summary>
        /// Production values apply until ChangeEnvironment runs for the first time.
        /// </summary>
        internal static string SERVER_PATH = SERVER_PROD_PATH;
        internal static string API_TOKEN = API_TOKEN_PROD;

        #region Firmware Paths

        /// <summary>
        /// GenerateURLs writes these same route strings inline after FW_SERVER_PATH.
        /// </summary>
        public const string GET_FIRMWARE_VERSIONS = "loggerAPIV1/firmware/getLatestFWVersions";
        public const string GET_FIRMWARE = "loggerAPIV1/firmware/getLatestFWFile";

        internal const string FW_SERVER_PROD_PATH = "https://webservice.firmwareportal.example/";
        internal const string FW_SERVER_DEV_RC_PATH = "https://webservice-rc.firmwareportal.example/";
        internal const string FW_SERVER_DEV_PATH = "https://webservice-dev.firmwareportal.example/";
        internal const string FW_SERVER_QA_PATH = "https://webservice-dev-qa.firmwareportal.example/";
        internal const string FW_SERVER_STAGGING_PATH = "https://webservice-stg.firmwareportal.example/";

        /// <summary>
        /// GenerateURLs reads this only when it runs, so Urls follows a new value only after it is
        /// regenerated.
        /// </summary>
        internal static string FW_SERVER_PATH = FW_SERVER_PROD_PATH;

        internal const string SHP_SERVER_PROD_PATH = "https://webservice.cloudportal.example/";
        internal const string SHP_SERVER_DEV_RC_PATH = "https://webservice-rc.cloudportal.example/";
        internal const string SHP_SERVER_DEV_PATH = "https://webservice-dev.firmwareportal.example/";
        internal const string SHP_SERVER_QA_PATH = "https://webservice-dev.cloudportal.example/";
        internal const string SHP_SERVER_STAGGING_PATH = "https://webservice-stg.cloudportal.example/";

        /// <summary>
        /// ChangeEnvironment reassigns this for every listed environment; for AUT it takes baseUrl
        /// or the dev server root.
        /// </summary>
        internal static string SHP_SERVER_PATH = SERVER_PROD_PATH;

        #endregion
    }
}
