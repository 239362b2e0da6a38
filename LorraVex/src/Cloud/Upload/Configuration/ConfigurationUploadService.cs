/*
 * Sends a device configuration to the cloud and, on one specific server error, registers the
 * logger and posts again. The public UploadConfiguration posts the configuration to the
 * UPLOAD_CONFIGURATION URL plus the account's user id, and logs any status other than 204 No
 * Content as a failure. A ServerErrorException with status 500 whose JSON body has error "DBM-026"
 * leads to PutLoggerDetails. That method PUTs a PutLoggerRequest to PUT_CONFIGURATION and then
 * posts the configuration once more. Every request sends the account's auth token in a header
 * keyed "Bearer".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LorraVex.Cloud.Services;
using LorraVex.Platform.Network;
using LorraVex.Logs;
using LorraVex.Utilities;


namespace LorraVex.Cloud.Upload.Configuration
{
    public class ConfigurationUploadService : IConfigurationUploadService
    {
        private readonly IWebService _webService;
        private readonly ILogger _logger;
        public ConfigurationUploadService(IWebService webService, ILogger logger)
        {
            _webService = webService;
            _logger = logger;
        }

        public async Task UploadConfiguration(ConfigurationPostRequest configuration, string modelNumber, IAccountService accountService)
        {
            //Try to post the configuration to the account/userId endpoint
            WebServiceResponse<string> result;

            try
            {
                // Only ServerErrorException is caught below, so any other exception from the post
                // propagates to the caller.
                result = await this.UploadConfiguration(configuration, accountService);
                // Success means exactly 204; a 200 or any other status that returns normally is
                // logged as a failure and not retried.
                if (result.Status != HttpStatusCode.NoContent)
                {
                    _logger.Error("Failed to upload configuration for device: " + configuration.serial_number);
                }
            }
            //If we fail, determine why and what we can do about it
            catch (ServerErrorException ex)
            {
                if (ex.StatusCode == HttpStatusCode.InternalServerError)
                {
                    
                    // If ex.Content is not valid JSON, DeserializeObject throws out of this catch
                    // block to the caller; a null result is handled by the check below.
                    ConfigError resulJson = JsonConvert.DeserializeObject<ConfigurationUploadService.ConfigError>(ex.Content);
                    if (resulJson != null && resulJson.Error != null && resulJson.Error.Equals("DBM-026"))
                    {
                        await PutLoggerDetails(configuration, modelNumber, accountService);
                        // Returns without the error log below, since PutLoggerDetails logs its own
                        // failures.
                        return;
                    }
                }
                // Reached for any status other than 500, or for a 500 body without the DBM-026
                // code.
                _logger.Error("Failed to upload configuration for device: " + configuration.serial_number);
            }         
        }
        
        /// <param name="configuration">The configuration to sync with the server</param>
        private async Task<WebServiceResponse<string>> UploadConfiguration(ConfigurationPostRequest configuration, IAccountService accountService )
        {

            //Create Service Client Objects
            long userId = accountService.Account.UserId;

            //We need to get the url here
            var url = string.Format("{0}{1}", accountService.Urls["UPLOAD_CONFIGURATION"], userId);

            //Serialize Configuration
            var postJson = JsonConvert.SerializeObject(configuration, Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
            _logger.Debug("ConfigurationUploadService.UploadConfiguration: URL : " + url);
            _logger.Debug("ConfigurationUploadService.UploadConfiguration: JSON : " + postJson);
            // The user id is appended directly to the base URL, so base "B/" and id 42 give
            // "B/42". The base must therefore end with its own separator. Null properties were
            // left out of the body by NullValueHandling.Ignore.
            var result = await _webService.Receive<string>(url, RequestMethod.POST, "application/json", postJson, new Dictionary<string, string> { { "Bearer", accountService.Account.AuthToken } });

            return result;
        }

        /// <summary>
        /// Any exception inside is caught and logged rather than rethrown, including a
        /// FormatException from short.Parse when modelNumber is not numeric.
        /// </summary>
        private async Task PutLoggerDetails(ConfigurationPostRequest configuration, string modelNumber, IAccountService accountService)
        {
            var account = accountService.Account;
            try
            {
                var url = accountService.Urls["PUT_CONFIGURATION"];

                //Create a new PUT REQUEST
                var loggerReuqest = new PutLoggerRequest
                {
                    firmware_version = "1.0",
                    hardware_version = "1.0",
                    is_active = true,
                    is_internal =true,
                    memory = 0,
                    needs_host_ip_change = true,
                    needs_relaunch = 0,
                    product_code = UtilityMethods.ModelNameFromNumber(short.Parse(modelNumber)),
                    serial_number = configuration.serial_number
                };

                //Serialize it
                var postJson = JsonConvert.SerializeObject(loggerReuqest);
                _logger.Debug("ConfigurationUploadService.PutLoggerDetails: " + url);
                _logger.Debug("ConfigurationUploadService.PutLoggerDetails: post json: " + postJson);

                //Send it
                var result = await _webService.Receive<object>(url, RequestMethod.PUT, "application/json", postJson, new Dictionary<string, string> { { "Bearer", account.AuthToken } });
                //Post the configuration again
                await UploadConfiguration(configuration, accountService);
            }
            catch (Exception ex)
            {
                // Reached on an exception from the model parse, the PUT or the repeated post; the
                // full exception is written only at verbose level.
                _logger.Error("Failed to PUT LoggerDetails ConfigurationUploadService.PutLoggerDetails");
                _logger.Verbose(ex.ToString());
            }
        }

        private class ConfigError
        {
            [JsonProperty("error")]
            public string Error{ get; set; }
            [JsonProperty("message")]
            public string Message { get; set; }
            [JsonProperty("error_description")]
            public string ErrorDescription { get; set; }
        }
    }

    /// <summary>
    /// Serialized with default settings, so the snake_case names become the JSON keys and null
    /// strings are written as null.
    /// </summary>
    public class PutLoggerRequest
    {
        public string firmware_version { get; set; }
        public string hardware_version { get; set; }
        public bool is_active { get; set; }
        public bool is_internal { get; set; }
        public int memory { get; set; }
        public bool needs_host_ip_change { get; set; }
        public int needs_relaunch { get; set; }
        public string product_code { get; set; }
        public string serial_number { get; set; }
    }
}
