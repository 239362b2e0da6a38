/*
 * Talks to this cloud's account endpoints to register, activate, log in, request and verify a
 * password reset, resend the activation code and filter loggers. Each call builds its URL by
 * concatenating the static InTempVerifyConstants.SERVER_PATH with an endpoint suffix and sends it
 * through IWebService. It then turns the HTTP status, or any exception caught along the way, into
 * a CloudResult instead of throwing. The calls that send a body first add a requestingApp entry to
 * the caller's dictionary and post it as JSON, and Login and FilterLoggers also pass base64
 * user:password credentials. ChangeEnvironment rewrites the shared server path, while Login and
 * Logout set and clear the Account property.
 */
using Newtonsoft.Json;
using LorraVex.Cloud.Extensions;
using LorraVex.Cloud.Services;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using LorraVex.Firmware;

namespace LorraVex.Cloud.InTempVerify
{
    #region inner class

    /// <summary>
    /// Holds no per-request state apart from Account; the server path lives in a static on
    /// InTempVerifyConstants, so every instance and the upload service see the same environment.
    /// </summary>
    internal class InTempVerifyAccountService : IAccountService, ILoggerService
    {
        #region variables

        /// <summary>
        /// Set only after a successful Login and set to null by Logout; a failed Login leaves the
        /// previous value in place.
        /// </summary>
        public IAccount Account { get; private set; }

        /// <summary>
        /// Reads the shared static each time, so it reflects the most recent ChangeEnvironment call
        /// from any instance.
        /// </summary>
        public string WebServiceUrl => InTempVerifyConstants.SERVER_PATH;

        /// <summary>
        /// Value tuple, so it reads (0, 0) until a caller assigns it; no method in this class reads
        /// it.
        /// </summary>
        public (double latitude, double longitude) UserLocation { get; set; }

        /// <summary>
        /// Starts with seven keys, each mapped to an empty string; the setter is private, so only
        /// this class can replace the dictionary, though callers can still edit its entries.
        /// </summary>
        public Dictionary<string, string> Urls { get; private set; } = new Dictionary<string, string>
        {
            { Definitions.API_TOKEN, string.Empty },
            { "GET_FIRMWARE_VERSION", string.Empty },
            { "GET_FIRMWARE", string.Empty },
            { "UPLOAD_CONFIGURATION", string.Empty },
            { "PUT_CONFIGURATION", string.Empty },
            { "UPLOAD_READOUT", string.Empty },
            { "DATE_RANGE_UPLOAD_READOUT", string.Empty }

        };
        private readonly ILogger _logger;
        private readonly IWebService _webService;
        /// <summary>
        /// Used only by ChangeEnvironment, to refetch firmware information once the path has
        /// changed.
        /// </summary>
        private readonly IFirmwareManager _firmwareManager;

        #endregion

        #region constructor

        /// <summary>
        /// Stores the collaborators only; the server path is not set here and stays at the static
        /// default, the dev path, until ChangeEnvironment runs.
        /// </summary>
        public InTempVerifyAccountService(ILogger logger, IWebService webService, IFirmwareManager firmwareManager)
        {
            _logger = logger;
            _webService = webService;
            _firmwareManager = firmwareManager;
        }

        #endregion

        #region Authentication APIs

        /// <summary>
        /// Points every later request at a new server by overwriting the shared static path; an
        /// enum value with no case leaves the path as it was but still triggers the firmware fetch.
        /// </summary>
        public void ChangeEnvironment(CloudEnvironment newEnvironment, string baseUrl = "")
        {
            switch (newEnvironment)
            {
                case CloudEnvironment.DEVELOPMENT:
                    InTempVerifyConstants.SERVER_PATH = InTempVerifyConstants.SERVER_DEV_PATH;
                    break;
                case CloudEnvironment.STAGING:
                    InTempVerifyConstants.SERVER_PATH = InTempVerifyConstants.SERVER_DEV_RC_PATH;
                    break;
                case CloudEnvironment.PRODUCTION:
                    InTempVerifyConstants.SERVER_PATH = InTempVerifyConstants.SERVER_PROD_PATH;
                    break;
                case CloudEnvironment.STAND_BY:
                    InTempVerifyConstants.SERVER_PATH = InTempVerifyConstants.SERVER_QA_PATH;
                    break;
                case CloudEnvironment.RELEASE_CANDIDATE:
                    InTempVerifyConstants.SERVER_PATH = InTempVerifyConstants.SERVER_STAND_BY_PATH;
                    break;
                case CloudEnvironment.LORRAVEX_CLOUD:
                    // A null, empty or whitespace baseUrl falls back to the dev path; otherwise
                    // baseUrl is used verbatim, so it needs a trailing slash for suffixes to join
                    // correctly, e.g. base B/ plus account/new gives B/account/new.
                    InTempVerifyConstants.SERVER_PATH = string.IsNullOrWhiteSpace(baseUrl)
                        ? InTempVerifyConstants.SERVER_DEV_PATH
                        : baseUrl;
                    break;
            }

            // Runs after the switch, so anything the firmware manager reads from this service,
            // such as WebServiceUrl, already reflects the new environment.
            _firmwareManager.FetchFirmwareInformation(this);
        }
        /// <summary>
        /// Writes requestingApp = ITV into the caller's dictionary, which is then serialized into
        /// the JSON body; Dictionary.Add throws if the key is already present, so passing the same
        /// dictionary twice ends in HARDWARE_OR_OS_ISSUE from the general catch.
        /// </summary>
        private void AddRequstingAppHeader(Dictionary<string, object> keyValuePairs)
        {
            keyValuePairs.Add("requestingApp", "ITV");
        }

        /// <summary>
        /// Used only on non-success replies to pull out the server's message; an empty body gives
        /// null, and a body that is not a JSON object throws into the general catch.
        /// </summary>
        private Dictionary<string, object> GetParsedContent(string content)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(content);
        }

        #region Account Related APIs

        /// <summary>
        /// Registers a user; 201 Created counts as success with an empty message.
        /// </summary>
        public async Task<CloudResult> CreateAccount(Dictionary<string, object> keyValuePairs)
        {
            CloudResult inTempAuthenticationResult;

            try
            {
                AddRequstingAppHeader(keyValuePairs);
                // SERVER_PATH already ends in a slash, so the suffix is appended directly, e.g.
                // dev base + account/new.
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.REGISTER_API;
                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST,
                    LorraVex.Common.Definitions.APPLICATION_JSON, JsonConvert.SerializeObject(keyValuePairs));
                
                string message = string.Empty;

                if (response.Status == HttpStatusCode.Created)
                {
                    // The success status comes from ToCloudConnectionStatus on the 201 code,
                    // whereas activation, reset and resend use fixed statuses.
                    inTempAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
                else
                {
                    var content = GetParsedContent(response.Content);

                    // Carries the server's message field into the result alongside the mapped
                    // status.
                    message = content.GetParsedValue("message");

                    inTempAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(CreateAccount)}: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                // Transport failures and ServerErrorException both map to
                // DEVICE_IN_USE_OR_NOT_RESPONDING with no message; these specific catches must
                // stay ahead of catch (Exception), which the compiler enforces.
                inTempAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(CreateAccount)}: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                inTempAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(CreateAccount)}: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");

                // Anything else, including a JSON parse error raised in the error branch, becomes
                // HARDWARE_OR_OS_ISSUE.
                inTempAuthenticationResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return inTempAuthenticationResult;
        }

        #endregion

        #region Device Configuration

        #endregion

        #region Authentication API

        /// <summary>
        /// Authenticates with a GET that carries credentials instead of a body; on 200 it builds
        /// the Account from the reply.
        /// </summary>
        public async Task<CloudResult> Login(string userName, string password)
        {
            CloudResult cloudAuthenticationResult;

            try
            {
                // Credentials go to the web service under the key Basic as base64 of
                // user:password, e.g. a:b encodes to YTpi; Encoding.Default decides the bytes for
                // non-ASCII characters.
                var parameters = new Dictionary<string, string>
                {
                    {"Basic", Convert.ToBase64String(Encoding.Default.GetBytes(
                        $"{userName}:{password}")) ?? ""}
                };

                // The requesting-app code forms the last path segment: SERVER_PATH +
                // account/authenticate/ + ITV.
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.LOGIN_API + InTempVerifyConstants.REQUESTING_APP;
                // ReceiveAsync supplies ParsedObject, so this method reads every field, including
                // the error message, from it rather than from raw Content.
                var response = await _webService.ReceiveAsync<Dictionary<string, object>>(url, RequestMethod.GET,
                    LorraVex.Common.Definitions.APPLICATION_JSON, null, parameters);

                if (response.Status == HttpStatusCode.OK)
                {
                    // int.Parse throws on a missing, non-numeric or out-of-range userId; the
                    // general catch then returns HARDWARE_OR_OS_ISSUE, and Account is not
                    // replaced.
                    var userId = int.Parse(response.ParsedObject.GetParsedValue("userId"));

                    // The new account holds the given user name and password, plus firstName,
                    // lastName, company and emailAddress from the reply, with status SUCCESS.
                    Account = new InTempVerifyAccount(userId,
                        userName, -1, password, string.Empty,
                        CloudType.INTEMP_VERIFY, CloudConnectionStatus.SUCCESS,
                         response.ParsedObject.GetParsedValue("firstName"),
                         response.ParsedObject.GetParsedValue("lastName"),
                         response.ParsedObject.GetParsedValue("company"),
                         response.ParsedObject.GetParsedValue("emailAddress"));

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(),
                        CloudType.INTEMP_VERIFY, string.Empty);
                }
                else
                {
                    // Error message comes from the already parsed reply.
                    var message = response.ParsedObject.GetParsedValue("message");

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(Login)}: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(Login)}: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(Login)}: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return cloudAuthenticationResult;
        }

        /// <summary>
        /// Marks the existing account object as logged out before dropping the reference, so any
        /// other holder of that object sees PassKey -1 and status LOGOUT.
        /// </summary>
        public void Logout()
        {
            // Past this guard, Account can only be an InTempVerifyAccount, since its private
            // setter receives nothing else, so the casts below succeed.
            if (Account == null) return;

            ((InTempVerifyAccount)Account).PassKey = -1;
            ((InTempVerifyAccount)Account).Status = CloudConnectionStatus.LOGOUT;
            Account = null;
        }

        /// <summary>
        /// Completes immediately with a null result; awaiting callers get null rather than a
        /// status.
        /// </summary>
        public Task<CloudResult> RefreshToken()
        {
            return Task.FromResult<CloudResult>(null);
        }

        //This method uses POST request type.
        public async Task<CloudResult> ActivateAccount(Dictionary<string, object> keyValuePairs)
        {
            // Success here is 204 No Content, reported as ACCOUNT_ACTIVATED.
            CloudResult cloudAuthenticationResult;

            try
            {
                AddRequstingAppHeader(keyValuePairs);
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.ACTIVATE_ACCOUNT;
                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST,
                    LorraVex.Common.Definitions.APPLICATION_JSON, JsonConvert.SerializeObject(keyValuePairs));

                string message = string.Empty;

                // Any other status, even 200, goes to the error branch and expects a JSON body
                // holding message.
                if (response.Status == HttpStatusCode.NoContent)
                {
                    cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.ACCOUNT_ACTIVATED, CloudType.INTEMP_VERIFY, string.Empty);
                }
                else
                {
                    var content = GetParsedContent(response.Content);
                    message = content.GetParsedValue("message");

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(ActivateAccount)}: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(ActivateAccount)}: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(ActivateAccount)}: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return cloudAuthenticationResult;
        }

        /// <summary>
        /// Asks the server to send a password-reset code; 204 maps to
        /// EMAIL_PASSWORD_VERIFICATION_CODE_SENT, and other statuses carry the server's message.
        /// </summary>
        public async Task<CloudResult> GeneratePasswordResetRequest(Dictionary<string, object> keyValuePairs)
        {
            CloudResult cloudAuthenticationResult;

            try
            {
                AddRequstingAppHeader(keyValuePairs);
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.PASSWORD_RESET_REQUEST;
                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST,
                    LorraVex.Common.Definitions.APPLICATION_JSON, JsonConvert.SerializeObject(keyValuePairs));

                string message = string.Empty;

                if (response.Status == HttpStatusCode.NoContent)
                {
                    cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.EMAIL_PASSWORD_VERIFICATION_CODE_SENT, CloudType.INTEMP_VERIFY, string.Empty);
                }
                else
                {
                    var content = GetParsedContent(response.Content);
                    message = content.GetParsedValue("message");

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(GeneratePasswordResetRequest)}: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(GeneratePasswordResetRequest)}: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(GeneratePasswordResetRequest)}: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return cloudAuthenticationResult;
        }

        /// <summary>
        /// Posts the caller's fields to the reset-verify endpoint; 204 maps to RESET_PASSWORD, and
        /// anything else to the mapped status with the server's message.
        /// </summary>
        public async Task<CloudResult> VerifyPasswordResetRequest(Dictionary<string, object> keyValuePairs)
        {
            CloudResult cloudAuthenticationResult;

            try
            {
                AddRequstingAppHeader(keyValuePairs);
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.VERIFY_PASSWORD_RESET_REQUEST;
                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST,
                    LorraVex.Common.Definitions.APPLICATION_JSON, JsonConvert.SerializeObject(keyValuePairs));

                string message = string.Empty;

                if (response.Status == HttpStatusCode.NoContent)
                {
                    cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.RESET_PASSWORD, CloudType.INTEMP_VERIFY, string.Empty);
                }
                else
                {
                    var content = GetParsedContent(response.Content);
                    message = content.GetParsedValue("message");

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(VerifyPasswordResetRequest)}: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(VerifyPasswordResetRequest)}: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(VerifyPasswordResetRequest)}: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return cloudAuthenticationResult;
        }

        #endregion

        #region Loggers API

        /// <summary>
        /// Sends the filter body with credentials and returns the matching loggers as the result's
        /// payload.
        /// </summary>
        public async Task<CloudResult> FilterLoggers(Dictionary<string, object> keyValuePairs, string username, string password)
        {
            // Built outside the try; formatting and base64 encoding do not throw here, and a null
            // user name or password becomes empty text.
            var parameters = new Dictionary<string, string>
            {
                {"Basic", Convert.ToBase64String(Encoding.Default.GetBytes(
                    $"{username}:{password}")) ?? ""}
            };

            CloudResult cloudResult;

            try
            {
                AddRequstingAppHeader(keyValuePairs);
                // The requestingApp entry is added to the filter body here too, so the same
                // dictionary cannot be reused for a second call.
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.LOGGERS_API;
                // Typed as an array of JSON objects, one per logger.
                var response = await _webService.ReceiveAsync<Dictionary<string, object>[]>(url, RequestMethod.POST,
                    LorraVex.Common.Definitions.APPLICATION_JSON, JsonConvert.SerializeObject(keyValuePairs), parameters);
                string message = string.Empty;
                if (response.Status == HttpStatusCode.OK)
                {
                    // On 200, the parsed array travels in the CloudResult payload.
                    cloudResult = new CloudResult(CloudConnectionStatus.ACCOUNT_ACTIVATED, CloudType.INTEMP_VERIFY, string.Empty, response.ParsedObject);
                }
                else
                {
                    // The error body is read from raw Content as a single object, since
                    // ParsedObject is typed as an array.
                    var content = GetParsedContent(response.Content);
                    message = content.GetParsedValue("message");

                    cloudResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(FilterLoggers)}: Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                cloudResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"{nameof(InTempVerifyAccountService)}.{nameof(FilterLoggers)}: Exception occured while creating account. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                cloudResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(FilterLoggers)}: Exception occurent while creating account. Exception {ex.Message} with stacktrace {ex.StackTrace}");

                cloudResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return cloudResult;
        }

        #endregion

        #region Other APIs
        /// <summary>
        /// Asks for a fresh activation code; 204 maps to ACCOUNT_RESEND_ACTIVATION_CODE.
        /// </summary>
        public async Task<CloudResult> ResendAccountActivationCode(Dictionary<string, object> keyValuePairs)
        {
            CloudResult cloudAuthenticationResult;

            try
            {
                AddRequstingAppHeader(keyValuePairs);
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.RESEND_ACCOUNT_ACTIVATION_CODE_API;
                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.POST,
                    LorraVex.Common.Definitions.APPLICATION_JSON, JsonConvert.SerializeObject(keyValuePairs));

                string message = string.Empty;
                // Unlike registration, success here is 204 rather than 201.
                if (response.Status == HttpStatusCode.NoContent)
                {
                    cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.ACCOUNT_RESEND_ACTIVATION_CODE, CloudType.INTEMP_VERIFY, string.Empty);
                }
                else
                {
                    var content = GetParsedContent(response.Content);
                    message = content.GetParsedValue("message");

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug($"{nameof(InTempVerifyAccountService)}.{nameof(ResendAccountActivationCode)}: Exception {serverException.Message} with stacktrace {serverException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"{nameof(InTempVerifyAccountService)}.{nameof(ResendAccountActivationCode)}: Exception {httpException.Message} with stacktrace {httpException.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, string.Empty);
            }
            catch (Exception ex)
            {
                _logger.Debug(
                    $"{nameof(InTempVerifyAccountService)}.{nameof(ResendAccountActivationCode)}:  Exception {ex.Message} with stacktrace {ex.StackTrace}");

                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.HARDWARE_OR_OS_ISSUE, CloudType.INTEMP_VERIFY, string.Empty);
            }

            return cloudAuthenticationResult;
        }

        #endregion
        #endregion

        #region ILoggerService Methods
        /// <summary>
        /// Returns a completed task with null; callers get no label data.
        /// </summary>
        public Task<CloudResult> GetLoggerLabels(string accountName, DateTime timerOfLastCall, string userName, string password)
        {
            return Task.FromResult<CloudResult>(null);
        }

        /// <summary>
        /// Returns a completed task with null and sends nothing; the dictionary is left unchanged,
        /// with no requestingApp added.
        /// </summary>
        public Task<CloudResult> GeneratePasswordResetRequestForLocalUser(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult<CloudResult>(null);
        }

        /// <summary>
        /// Returns null synchronously; no account is created and Account is untouched.
        /// </summary>
        public CloudResult OfflineLogin(string userName, string password, int userId, string firstName, string lastName)
        {
            return null;
        }

        #endregion
    }
    #endregion
}
