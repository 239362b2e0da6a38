/*
 * Signs a user in to the cloud web service and keeps the resulting account. Login first posts the
 * credentials as JSON to get a passkey and user id, then posts them again as form data to get an
 * access token, and it stores a new HOBOlinkAccount in Account only when both steps succeed. Each
 * login publishes a CloudConnectionStatusChangeMessage when it starts and another with the final
 * result. ChangeEnvironment rewrites the shared server path and API token in HOBOlinkConstants,
 * rebuilds Urls from them, and then has the firmware manager fetch firmware information through
 * this service.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LorraVex.Cloud;
using LorraVex.Cloud.Extensions;
using LorraVex.Cloud.Services;
using LorraVex.Common;
using LorraVex.Firmware;
using LorraVex.Logs;
using LorraVex.Platform.Network;

namespace LorraVex.Cloud.HOBOlink
{
    internal class HOBOlinkAccountService : IAccountService
    {
        private readonly ILogger _logger;
        private readonly IWebService _webService;
        private readonly IFirmwareManager _firmwareManager;

        /// <summary>
        /// Set only by a fully successful Login and cleared by Logout; a failed Login leaves the
        /// previous value in place.
        /// </summary>
        public IAccount Account
        {
            get; private set;
        }
        /// <summary>
        /// Read on every access, so it follows the static server path that ChangeEnvironment sets.
        /// </summary>
        public string WebServiceUrl => HOBOlinkConstants.SERVER_PATH;
        public (double latitude, double longitude) UserLocation
        {
            get; set;
        }
        /// <summary>
        /// Null until ChangeEnvironment first runs, because GenerateURLs is its only writer.
        /// </summary>
        public Dictionary<string, string> Urls
        {
            get;
            private set;
        }
        /// <summary>
        /// Builds the endpoint table from the current static server path, so it must run after that
        /// path changes; the date-range entry keeps its {0}, {1} and {2} slots for a later string
        /// format.
        /// </summary>
        private void GenerateURLs()
        {
            Urls = new Dictionary<string, string>
            {
                { Definitions.API_TOKEN, HOBOlinkConstants.API_TOKEN },
                { "GET_FIRMWARE_VERSION", HOBOlinkConstants.SERVER_PATH + "loggerAPIV1/firmware/getLatestFWVersions" },
                { "GET_FIRMWARE", HOBOlinkConstants.SERVER_PATH + "loggerAPIV1/firmware/getLatestFWFile" },
                { "UPLOAD_CONFIGURATION", HOBOlinkConstants.SERVER_PATH + "ws/loggers/configurations/" },
                { "PUT_CONFIGURATION", HOBOlinkConstants.SERVER_PATH + "ws/loggers" },
                { "UPLOAD_READOUT", HOBOlinkConstants.SERVER_PATH + "ws/data/upload/channels/user/" },
                { "DATE_RANGE_UPLOAD_READOUT", HOBOlinkConstants.SERVER_PATH + "ws/loggers/configurations/{0}/minmax?serialNumber={1}&configDate={2}" }
            };
        }
        public HOBOlinkAccountService(ILogger logger, IWebService webService, IFirmwareManager firmwareManager)
        {
            _logger = logger;
            _webService = webService;
            _firmwareManager = firmwareManager;
        }

        /// <summary>
        /// Returns (passkey, userId, status). On any non-OK reply both strings are empty and the
        /// status comes from the HTTP code, or is Error when there was no reply at all; on OK
        /// either string may be null if the reply lacks that key.
        /// </summary>
        private async Task<Tuple<string, string, CloudConnectionStatus>> GetPassKey(string username, string password)
        {
            _logger.Debug("HOBOLinkAccount.GetPassKey: Logging in with username " + username);

            var parameters = new Dictionary<object, object>
            {
                {"token", "" },
                {"password", password},
                {"user", username }
            };

            var requestUrl = HOBOlinkConstants.SERVER_PATH + HOBOlinkConstants.BASE_API_PATH + HOBOlinkConstants.LOGIN_API;
            var result = await _webService.Receive<Dictionary<string, object>>(requestUrl, RequestMethod.POST, "application/json", JsonConvert.SerializeObject(parameters));

            if (result == null || result.Status != HttpStatusCode.OK)
            {
                return new Tuple<string, string, CloudConnectionStatus>(string.Empty, string.Empty, result?.Status.ToCloudConnectionStatus() ?? CloudConnectionStatus.Error);
            }
            var userdetails = result.ParsedObject;
            userdetails.TryGetValue("passkey", out object passkey);
            userdetails.TryGetValue("userID", out object userId);
            _logger.Debug("HOBOLinkAccount.GetPassKey: Logged in Sucessfully");
            return new Tuple<string, string, CloudConnectionStatus>(passkey?.ToString(), userId?.ToString(), result.Status.ToCloudConnectionStatus());
        }

        /// <summary>
        /// Returns the access_token from a password-grant request sent as form-encoded fields
        /// rather than JSON; the token endpoint sits under ws/ instead of the versioned API path
        /// that GetPassKey uses.
        /// </summary>
        private async Task<string> GenrateAuthToken(string userName, string password)
        {
            _logger.Debug("HOBOLinkAccount.GetAuthToken: Getting Auth-Token for User " + userName);
            var url = HOBOlinkConstants.SERVER_PATH + "ws/" + HOBOlinkConstants.AuthToken_API;
            var parameters = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("grant_type", "password"),
                        new KeyValuePair<string, string>("client_id", "<CLIENT_ID>"),
                        new KeyValuePair<string, string>("client_secret", "<CLIENT_SECRET>"),
                        new KeyValuePair<string, string>("password", password),
                        new KeyValuePair<string, string>("username", userName)
                    };
            var httpContent = new FormUrlEncodedContent(parameters);
            var result = await _webService.Receive<HOBOLinkAuthTokenResult>(url, RequestMethod.POST, httpContent);
            if (result == null || result.Status != HttpStatusCode.OK)
            {
                // A failed token request gives an empty token.
                return string.Empty;
            }
            var authTokenResult = result.ParsedObject;
            return authTokenResult.access_token;
        }
        public Task<CloudResult> CreateAccount(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult(default(CloudResult));
        }

        /// <summary>
        /// Never throws to the caller: every outcome, including exceptions, becomes a CloudResult
        /// that is both published and returned.
        /// </summary>
        public async Task<CloudResult> Login(string userName, string password)
        {
            // Announced before any network call so listeners can show progress; a matching result
            // message follows on every path below.
            Messenger.Current.Publish(new CloudConnectionStatusChangeMessage(new CloudResult(CloudConnectionStatus.ServerConnectionInProgress, CloudType.HOBOlink, string.Empty)));
            try
            {
                var passKeyResult = await GetPassKey(userName, password);
                var status = passKeyResult.Item3;
                // Only an OK passkey reply goes on to the token request; any other status is
                // reported unchanged, so for example a 401 becomes Unauthorized.
                if (passKeyResult.Item3 == CloudConnectionStatus.Ok)
                {
                    // A missing or non-numeric passkey or user id makes int.Parse throw, and the
                    // general catch below reports that as UnknownError.
                    var passKey = int.Parse(passKeyResult.Item1);
                    var userId = int.Parse(passKeyResult.Item2);

                    var authToken = await GenrateAuthToken(userName, password);
                    if (string.IsNullOrEmpty(authToken))
                    {
                        // The passkey step succeeded but no token came back, so the login is
                        // reported as Error and Account is not replaced.
                        status = CloudConnectionStatus.Error;
                    }
                    else
                    {
                        Account = new HOBOlinkAccount(userId, userName, passKey, password, authToken, CloudType.HOBOlink, CloudConnectionStatus.Ok);
                    }
                }
                // The status reflects both the passkey step and the token request.
                var cloudAuthenticationResult = new CloudResult(status, CloudType.HOBOlink, string.Empty);
                Messenger.Current.Publish(new CloudConnectionStatusChangeMessage(cloudAuthenticationResult));
                return cloudAuthenticationResult;
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug("HOBOLinkAccount.Login: Exception occured while logging in. Exception " + httpException.Message + " with stacktrace " + httpException.StackTrace);
                // Transport failures from the HTTP layer are reported as ServerError rather than
                // UnknownError.
                var cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.ServerError, CloudType.HOBOlink, string.Empty);
                Messenger.Current.Publish(new CloudConnectionStatusChangeMessage(cloudAuthenticationResult));
                return cloudAuthenticationResult;
            }
            catch (Exception ex)
            {
                _logger.Debug("HOBOLinkAccount.Login: Exception occurent while logging in. Exception " + ex.Message + " with stacktrace " + ex.StackTrace);
                var cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.UnknownError, CloudType.HOBOlink, string.Empty);
                Messenger.Current.Publish(new CloudConnectionStatusChangeMessage(cloudAuthenticationResult));
                return cloudAuthenticationResult;
            }
        }

        /// <summary>
        /// Refreshes by repeating the whole Login with the stored username and password; Account
        /// must hold a HOBOlinkAccount, because the cast and the property reads depend on it.
        /// </summary>
        public async Task<CloudResult> RefreshToken()
        {
            return await this.Login(Account.Username, ((HOBOlinkAccount)Account).Password);
        }

        /// <summary>
        /// Marks the current account disconnected with a passkey of -1 before dropping it, so any
        /// other holder of that account object sees it as signed out; Account must be set.
        /// </summary>
        public void Logout()
        {
            ((HOBOlinkAccount)Account).PassKey = -1;
            ((HOBOlinkAccount)Account).Status = CloudConnectionStatus.Disconnected;
            Account = null;
        }

        /// <summary>
        /// The environment settings are static, so a switch affects every instance; a Custom
        /// environment with a blank baseUrl falls back to the dev server. Urls is rebuilt and
        /// firmware information is refetched afterwards so that both use the new server.
        /// </summary>
        public void ChangeEnvironment(CloudEnvironment newEnvironment, string baseUrl = "")
        {
            switch (newEnvironment)
            {
                case CloudEnvironment.Dev:
                    HOBOlinkConstants.SERVER_PATH = "https://webservice-dev.loggercloud.example/";
                    HOBOlinkConstants.API_TOKEN = HOBOlinkConstants.API_TOKEN_DEV;
                    break;
                case CloudEnvironment.DevReleaseCandidate:
                    HOBOlinkConstants.SERVER_PATH = "https://webservice-dev-rc.loggercloud.example/";
                    HOBOlinkConstants.API_TOKEN = HOBOlinkConstants.API_TOKEN_DEV;
                    break;
                case CloudEnvironment.Production:
                    HOBOlinkConstants.SERVER_PATH = "https://webservice.loggercloud.example/";
                    HOBOlinkConstants.API_TOKEN = HOBOlinkConstants.API_TOKEN_PROD;
                    break;
                case CloudEnvironment.QA:
                    HOBOlinkConstants.SERVER_PATH = "https://webservice-dev-qa.loggercloud.example/";
                    HOBOlinkConstants.API_TOKEN = HOBOlinkConstants.API_TOKEN_QA;
                    break;
                case CloudEnvironment.Custom:
                    HOBOlinkConstants.SERVER_PATH = string.IsNullOrWhiteSpace(baseUrl) ? "https://webservice-dev.loggercloud.example/" : baseUrl;
                    // A non-empty custom baseUrl sets only the server path; the dev API token is
                    // used.
                    HOBOlinkConstants.API_TOKEN = HOBOlinkConstants.API_TOKEN_DEV;
                    break;
            }
            GenerateURLs();
            // Hands this service to the firmware manager only after the URL table has been
            // rebuilt.
            _firmwareManager.FetchFirmwareInformation(this);
        }

        public Task<CloudResult> ActivateAccount(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult(default(CloudResult));
        }

        public Task<CloudResult> GeneratePasswordResetRequest(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult(default(CloudResult));
        }

        public Task<CloudResult> VerifyPasswordResetRequest(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult(default(CloudResult));
        }

        public Task<CloudResult> UploadReadoutFile(byte[] readOutData, string username, string password)
        {
            return Task.FromResult(default(CloudResult));
        }

        public Task<CloudResult> ResendAccountActivationCode(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult(default(CloudResult));
        }

        public Task<CloudResult> GeneratePasswordResetRequestForLocalUser(Dictionary<string, object> keyValuePairs)
        {
            return Task.FromResult(default(CloudResult));
        }

        public CloudResult OfflineLogin(string userName, string password, int userId, string firstName, string lastName)
        {
            return null;
        }

        public void SetAccountDetails(IAccount account)
        {
            throw new NotSupportedException();
        }
    }
}
