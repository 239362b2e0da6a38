/*
 * Sends account requests to the InTemp web service: login, logger label lookup and password reset
 * requests. Each URL is built from the static server path and REST version in InTempConstants, and
 * each request goes through the injected IWebService. Every call returns a CloudResult. HTTP
 * statuses are mapped through ToCloudConnectionStatus, and exceptions are logged and turned into
 * COMMUNICATION_ERROR or RESPONSE_PARSE_ERROR instead of being rethrown. ChangeEnvironment
 * rewrites the static paths and token, rebuilds Urls, clears LoggerCatalogue and asks the firmware
 * manager to refetch, so every later request from any instance goes to the new environment. Only
 * OfflineLogin and SetAccountDetails set Account, and Logout clears it; Login returns the parsed
 * response without storing it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LorraVex.Cloud.Extensions;
using LorraVex.Cloud.Services;
using LorraVex.Devices.Metadata;
using LorraVex.Firmware;
using LorraVex.Logs;
using LorraVex.Platform.Network;

namespace LorraVex.Cloud.InTemp
{
    /// <summary>
    /// The same object serves as both IAccountService and ILoggerService, and ChangeEnvironment
    /// hands this instance to the firmware manager.
    /// </summary>
    public class InTempAccountService : IAccountService, ILoggerService
    {
        /// <summary>
        /// Used only for Debug messages in the catch blocks; no error is logged at any other level.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Carries every HTTP request made here; the calls pass either null or a small dictionary
        /// as the header argument.
        /// </summary>
        private readonly IWebService _webService;
        /// <summary>
        /// Asked to refetch firmware information at the end of every environment switch.
        /// </summary>
        private readonly IFirmwareManager _firmwareManager;

        /// <summary>
        /// Null until OfflineLogin succeeds or SetAccountDetails is called, and reset to null by
        /// Logout.
        /// </summary>
        public IAccount Account { get; private set; }

        /// <summary>
        /// Reads the static field on each access, so it always reflects the latest
        /// ChangeEnvironment call.
        /// </summary>
        public string WebServiceUrl => InTempConstants.SERVER_PATH;

        public InTempAccountService(ILogger logger, IWebService webService, IFirmwareManager firmwareManager)
        {
            _logger = logger;
            _webService = webService;
            _firmwareManager = firmwareManager;
        }

        /// <summary>
        /// Null until ChangeEnvironment first runs GenerateURLs; each switch replaces the
        /// dictionary instead of changing it in place.
        /// </summary>
        public Dictionary<string, string> Urls { get; private set; }

        public (double latitude, double longitude) UserLocation { get; set; }

        /// <summary>
        /// Reads FW_SERVER_PATH and API_TOKEN at call time, so it must run after those statics are
        /// assigned. The two firmware entries are that root followed by the same routes as
        /// GET_FIRMWARE_VERSIONS and GET_FIRMWARE.
        /// </summary>
        private void GenerateURLs()
        {
            Urls = new Dictionary<string, string>()
            {
                {Common.Definitions.API_TOKEN, InTempConstants.API_TOKEN},
                { "GET_FIRMWARE_VERSION",  $"{InTempConstants.FW_SERVER_PATH}loggerAPIV1/firmware/getLatestFWVersions"},
                { "GET_FIRMWARE", $"{InTempConstants.FW_SERVER_PATH}loggerAPIV1/firmware/getLatestFWFile"}
            };
        }

        public Task<CloudResult> ActivateAccount(Dictionary<string, object> keyValuePairs)
        {
            // Completes at once with a null result and sends nothing, so callers must check for
            // null before using the CloudResult.
            return Task.FromResult<CloudResult>(null);
        }

        /// <summary>
        /// Assigns static fields, so the switch affects every instance in the process. baseUrl is
        /// read only for AUT. An enum value without a case keeps the current paths, but it still
        /// regenerates URLs, clears loggers and refetches firmware.
        /// </summary>
        public void ChangeEnvironment(CloudEnvironment newEnvironment, string baseUrl = "")
        {
            switch (newEnvironment)
            {
                case CloudEnvironment.DEV:
                    {
                        InTempConstants.SERVER_PATH = InTempConstants.SERVER_DEV_PATH;
                        InTempConstants.FW_SERVER_PATH = InTempConstants.FW_SERVER_DEV_PATH;
                        InTempConstants.SHP_SERVER_PATH = InTempConstants.SHP_SERVER_DEV_PATH;
                        InTempConstants.API_TOKEN = InTempConstants.API_TOKEN_DEV;
                        break;
                    }

                case CloudEnvironment.DEV_RC:
                    {
                        InTempConstants.SERVER_PATH = InTempConstants.SERVER_DEV_RC_PATH;
                        InTempConstants.FW_SERVER_PATH = InTempConstants.FW_SERVER_DEV_RC_PATH;
                        InTempConstants.SHP_SERVER_PATH = InTempConstants.SHP_SERVER_DEV_RC_PATH;
                        InTempConstants.API_TOKEN = InTempConstants.API_TOKEN_DEV;
                        break;
                    }
                case CloudEnvironment.PROD:
                    {
                        InTempConstants.SERVER_PATH = InTempConstants.SERVER_PROD_PATH;
                        InTempConstants.FW_SERVER_PATH = InTempConstants.FW_SERVER_PROD_PATH;
                        InTempConstants.SHP_SERVER_PATH = InTempConstants.SHP_SERVER_PROD_PATH;
                        InTempConstants.API_TOKEN = InTempConstants.API_TOKEN_PROD;
                        break;
                    }
                case CloudEnvironment.QA:
                    {
                        InTempConstants.SERVER_PATH = InTempConstants.SERVER_DEV_PATH;
                        InTempConstants.FW_SERVER_PATH = InTempConstants.FW_SERVER_QA_PATH;
                        InTempConstants.SHP_SERVER_PATH = InTempConstants.SHP_SERVER_QA_PATH;
                        InTempConstants.API_TOKEN = InTempConstants.API_TOKEN_PROD;
                        break;
                    }
                case CloudEnvironment.STAGING:
                    {
                        InTempConstants.SERVER_PATH = InTempConstants.SERVER_STAGGING_PATH;
                        InTempConstants.FW_SERVER_PATH = InTempConstants.FW_SERVER_STAGGING_PATH;
                        InTempConstants.SHP_SERVER_PATH = InTempConstants.SHP_SERVER_STAGGING_PATH;
                        InTempConstants.API_TOKEN = InTempConstants.API_TOKEN_PROD;
                        break;
                    }
                case CloudEnvironment.AUT:
                    {
                        // A null, empty or whitespace baseUrl falls back to the dev server path.
                        // Any other value is used verbatim and must end in a slash, because
                        // requests append REST_VERSION directly, giving a base followed by
                        // restv2.5/userAuthentication for Login.
                        InTempConstants.SERVER_PATH = string.IsNullOrWhiteSpace(baseUrl) ? InTempConstants.SERVER_DEV_PATH : baseUrl;
                        InTempConstants.SHP_SERVER_PATH = string.IsNullOrWhiteSpace(baseUrl) ? InTempConstants.SERVER_DEV_PATH : baseUrl;
                        InTempConstants.FW_SERVER_PATH = InTempConstants.FW_SERVER_DEV_PATH;
                        InTempConstants.API_TOKEN = InTempConstants.API_TOKEN_DEV;
                        break;
                    }
            }
            // Order matters here: the URLs are rebuilt only after the statics change so they pick
            // up the new roots, the logger catalogue is cleared so no entries from the old
            // environment remain, and the firmware fetch comes last.
            GenerateURLs();
            LoggerCatalogue.ClearLoggers();
            _firmwareManager.FetchFirmwareInformation(this);
        }

        public Task<CloudResult> CreateAccount(Dictionary<string, object> keyValuePairs)
        {
            // Completes at once with a null result; no request is made.
            return Task.FromResult<CloudResult>(null);
        }

        public Task<CloudResult> FilterLoggers(Dictionary<string, object> keyValuePairs, string username, string password)
        {
            // Completes at once with a null result; none of the arguments are read.
            return Task.FromResult<CloudResult>(null);
        }

        /// <summary>
        /// Sends the username as a form-encoded body, unlike the local-user variant, which posts
        /// JSON.
        /// </summary>
        public async Task<CloudResult> GeneratePasswordResetRequest(Dictionary<string, object> keyValuePairs)
        {
            try
            {
                string url = $"{InTempConstants.SERVER_PATH}{InTempConstants.REST_VERSION}{InTempConstants.ITC_USER_PASSWORD_RESET_REQUEST}";
                var formContent = new Dictionary<string, string>
                {
                    { "username", keyValuePairs["username"]?.ToString() },
                };
                HttpContent content = new FormUrlEncodedContent(formContent);

                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST, content, null);
                string message = string.Empty;
                // A 204 reply counts as a failed reset request, not a success; any other status
                // goes through the normal mapping.
                if (response.Status == System.Net.HttpStatusCode.NoContent)
                {
                    return new CloudResult(CloudConnectionStatus.FAILURE_SENDING_PASSWORD_RESET_REQUEST, CloudType.IN_TEMP_CONNECT, string.Empty, null);
                }
                else
                {
                    return new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.IN_TEMP_CONNECT, string.Empty, null);
                }
            }
            catch (ServerErrorException serverException)
            {

                // The catches run from most to least specific: server and HTTP transport errors
                // map to COMMUNICATION_ERROR, and any other exception maps to
                // RESPONSE_PARSE_ERROR.
                _logger.Debug($"InTempAccountService.GeneratePasswordResetRequest: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempAccountService.GeneratePasswordResetRequest: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            catch (System.Exception ex)
            {
                _logger.Debug($"InTempAccountService.GeneratePasswordResetRequest: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                return new CloudResult(CloudConnectionStatus.RESPONSE_PARSE_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
        }

        /// <summary>
        /// Posts a JSON body with user, password and an empty token, deserialized with the
        /// converter settings from AuthenticationResponseModelConverter.
        /// </summary>
        public async Task<CloudResult> Login(string userName, string password)
        {
            try
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "user", userName },
                    { "password", password },
                    { "token", "" }
                };

                string url = $"{InTempConstants.SERVER_PATH}{InTempConstants.REST_VERSION}{InTempConstants.LOGIN_API}";
                var response = await _webService.ReceiveAsync<AuthenticationResponseModel>(url, RequestMethod.POST, "application/json", JsonConvert.SerializeObject(parameters), null, AuthenticationResponseModelConverter.Settings);

                // Only a 200 reply carries the parsed model as payload. Any other status returns
                // the raw response body as the message with no payload, and Account is not changed
                // either way.
                if (response.Status == System.Net.HttpStatusCode.OK)
                {
                    return new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.IN_TEMP_CONNECT, string.Empty, response.ParsedObject);
                }
                else
                {
                    string message = response.Content;
                    return new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.IN_TEMP_CONNECT, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {

                _logger.Debug($"InTempConnectAccountService.Login: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectAccountService.Login: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            catch (System.Exception ex)
            {
                _logger.Debug($"InTempConnectAccountService.Login: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                return new CloudResult(CloudConnectionStatus.RESPONSE_PARSE_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
        }

        /// <summary>
        /// Does nothing when there is no account. Otherwise it marks the existing object logged out
        /// with PassKey -1 before dropping the reference, so other holders of that object see the
        /// change. The cast requires the stored account to be an InTempAccount.
        /// </summary>
        public void Logout()
        {
            if (Account == null)
                return;

            ((InTempAccount)Account).PassKey = -1;
            ((InTempAccount)Account).Status = CloudConnectionStatus.LOGGED_OUT;

            Account = null;
        }

        public Task<CloudResult> RefreshToken()
        {
            // Completes at once with a null result; no token is refreshed.
            return Task.FromResult<CloudResult>(null);
        }

        public Task<CloudResult> ResendAccountActivationCode(Dictionary<string, object> keyValuePairs)
        {
            // Completes at once with a null result; no request is sent.
            return Task.FromResult<CloudResult>(null);
        }

        public Task<CloudResult> VerifyPasswordResetRequest(Dictionary<string, object> keyValuePairs)
        {
            // Completes at once with a null result; no request is sent.
            return Task.FromResult<CloudResult>(null);
        }

        public async Task<CloudResult> GetLoggerLabels(string accountName, System.DateTime timerOfLastCall, string userName, string password)
        {
            try
            {
                // The header value is the Base64 of user:password; for example, user a with
                // password b gives YTpi.
                Dictionary<string, string> headerInfo = new Dictionary<string, string>
                {
                    { "Basic", Convert.ToBase64String(Encoding.Default.GetBytes(userName + ":" + password)) ?? ""}
                };

                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "organizationName", accountName },
                    { "timeOfLastCall", timerOfLastCall.ToString("yyyy-MM-dd HH:mm:ss") },
                };

                string url = $"{InTempConstants.SERVER_PATH}{InTempConstants.REST_VERSION}{InTempConstants.GET_DEVICE_NAME}";
                var response = await _webService.ReceiveAsync<List<Dictionary<string, string>>>(
                    url,
                    RequestMethod.POST,
                    "application/json",
                    JsonConvert.SerializeObject(parameters),
                    headerInfo,
                    null);

                // On 200 the payload is the list of string dictionaries parsed from the body.
                if (response.Status == System.Net.HttpStatusCode.OK)
                {
                    return new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.IN_TEMP_CONNECT, string.Empty, response.ParsedObject);
                }
                else
                {
                    string message = response.Content;
                    return new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.IN_TEMP_CONNECT, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {

                _logger.Debug($"InTempConnectAccountService.GetLoggerLabels: Exception occured while getting logger labels. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectAccountService.GetLoggerLabels: Exception occured while getting logger labels. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            catch (System.Exception ex)
            {
                _logger.Debug($"InTempConnectAccountService.GetLoggerLabels: Exception occurent while getting logger labels. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                return new CloudResult(CloudConnectionStatus.RESPONSE_PARSE_ERROR, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
        }

        public async Task<CloudResult> GeneratePasswordResetRequestForLocalUser(Dictionary<string, object> keyValuePairs)
        {
            try
            {
                // Serializes the whole dictionary as the JSON body, and its results are tagged
                // IN_TEMP_CONTROL instead of IN_TEMP_CONNECT.
                string url = $"{InTempConstants.SERVER_PATH}{InTempConstants.REST_VERSION}{InTempConstants.LOCAL_USER_PASSWORD_RESET_REQUEST}";
                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST, "application/json", JsonConvert.SerializeObject(keyValuePairs), null);
                string message = string.Empty;
                // As in the form-based reset, a 204 reply is reported as a failed reset request.
                if (response.Status == System.Net.HttpStatusCode.NoContent)
                {
                    return new CloudResult(CloudConnectionStatus.FAILURE_SENDING_PASSWORD_RESET_REQUEST, CloudType.IN_TEMP_CONTROL, string.Empty, null);
                }
                else
                {
                    return new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.IN_TEMP_CONTROL, string.Empty, null);
                }
            }
            catch (ServerErrorException serverException)
            {

                _logger.Debug($"InTempAccountService.GeneratePasswordResetRequestForLocalUser: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONTROL, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempAccountService.GeneratePasswordResetRequestForLocalUser: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                return new CloudResult(CloudConnectionStatus.COMMUNICATION_ERROR, CloudType.IN_TEMP_CONTROL, string.Empty, null);
            }
            catch (System.Exception ex)
            {
                _logger.Debug($"InTempAccountService.GeneratePasswordResetRequestForLocalUser: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                return new CloudResult(CloudConnectionStatus.RESPONSE_PARSE_ERROR, CloudType.IN_TEMP_CONTROL, string.Empty, null);
            }
        }

        /// <summary>
        /// Makes no network call. It needs userName, password, firstName and lastName to be
        /// non-empty; otherwise it returns null and leaves Account as it was. userId is not
        /// checked.
        /// </summary>
        public CloudResult OfflineLogin(string userName, string password, int userId, string firstName, string lastName)
        {
            CloudResult result = null;
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password) &&
                !string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(lastName))
            {
                // Overwrites any current account, without calling Logout, and uses the user name
                // again as the last constructor argument.
                Account = new InTempAccount(userId, userName, -1, password, string.Empty, CloudType.INVALID, CloudConnectionStatus.SUCCESS, firstName, lastName, string.Empty, userName);
                result = new CloudResult(CloudConnectionStatus.SUCCESS, CloudType.IN_TEMP_CONNECT, string.Empty, null);
            }
            return result;
        }

        /// <summary>
        /// Replaces Account without any checks. Passing null makes a later Logout a no-op, and a
        /// non-InTemp account makes Logout's cast throw.
        /// </summary>
        public void SetAccountDetails(IAccount account)
        {
            Account = account;
        }
    }
}
