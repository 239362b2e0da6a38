/*
 * Uploads a logger readout to this cloud as a multipart PUT. UploadHOBOData stamps the current
 * time and a stored location and hands off to UploadReadoutFile. That method checks connectivity
 * and cancellation, wraps the file bytes and a JSON description of one event into form parts,
 * sends them with base64 user:password credentials and maps the reply to a CloudResult.
 * Cancellation escapes as an exception, while other exceptions raised while building or sending
 * are logged and returned as a result.
 */
using Newtonsoft.Json;
using LorraVex.Cloud.Extensions;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Cloud.InTempVerify
{
    public class InTempVerifyUploadService : IUploadService
    {
        private readonly ILogger _logger;
        private readonly IWebService _webService;
        private readonly INetworkService _networkService;

        public InTempVerifyUploadService(ILogger logger, IWebService webService, INetworkService networkService)
        {
            _logger = logger;
            _webService = webService;
            _networkService = networkService;
        }

        /// <summary>
        /// Reads a JSON object body into a dictionary; an empty string gives null, and text that is
        /// not a JSON object throws into the caller's general catch.
        /// </summary>
        private Dictionary<string, object> GetParsedContent(string content)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(content);
        }

        /// <summary>
        /// The upload that the queue calls: this cloud takes the readout with one event, stamped
        /// with the current time and the signed-in user's location.
        /// </summary>
        public Task<CloudResult> UploadHOBOData(string fileName, byte[] readOutData, string username, string password, CancellationToken cancellationToken, List<EventInfo> eventInfoList = null, List<TripInfo> tripInfoList = null)
        {
            // Location is read at call time from the InTempVerify service on
            // NorsaFen.Current.CloudManager, so it is whatever was last stored there.
            var location = NorsaFen.Current.CloudManager.InTempVerify.UserLocation;
            // Start time is the current UTC instant in Unix milliseconds, e.g. a call 1.5 seconds
            // after the epoch would send 1500.
            return UploadReadoutFile(fileName, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), readOutData, username, password, location.latitude, location.longitude, cancellationToken);
        }

        public async Task<CloudResult> UploadReadoutFile(string fileName, long readoutStartTime, byte[] readOutData, string username, string password, double latitude, double longitude, CancellationToken cancellationToken)
        {
            // Without network access, it returns NO_INTERNET before checking cancellation or
            // building anything.
            if (!_networkService.HasNetworkAccess()) return new CloudResult(CloudConnectionStatus.NO_INTERNET, CloudType.INTEMP_VERIFY, string.Empty);

            // Thrown outside the try, so a token that is already cancelled raises
            // OperationCanceledException to the caller.
            cancellationToken.ThrowIfCancellationRequested();
            CloudResult cloudAuthenticationResult;
            try
            {
                var location = new Dictionary<string, object>
                {
                    { "latitude", latitude },
                    { "longitude", longitude }
                };
                // A single event describes the readout: time carries readoutStartTime,
                // eventValueString the user name and location the nested pair; the null eventValue
                // is written as JSON null under default settings.
                var eventListItem = new Dictionary<string, object>
                {
                    { "eventCode", 14 },
                    { "time",readoutStartTime },
                    { "eventSubcode", 1240},
                    { "eventValue", null},
                    { "eventValueString", username},
                    { "location", location}
                };

                var requestObject = new Dictionary<string, object>
                {
                    { "requestingApp", InTempVerifyConstants.REQUESTING_APP },
                    { "tripInfoList", null },
                    { "eventList", new object[] { eventListItem }}
                };

                _logger.Information("UploadReadoutFile API called");
                var url = InTempVerifyConstants.SERVER_PATH + InTempVerifyConstants.UPLOAD_API;
                // Two form parts: fileData holds the raw bytes, typed as octet-stream, under the
                // given file name, and userData holds the serialized request object as UTF-8 JSON.
                var content = new MultipartFormDataContent();

                var byteArrayContent = new ByteArrayContent(readOutData);
                byteArrayContent.Headers.ContentType = MediaTypeHeaderValue.Parse(LorraVex.Common.Definitions.APPLICATION_OCTET_STREAM);
                content.Add(byteArrayContent, "fileData", fileName);

                content.Add(new StringContent(JsonConvert.SerializeObject(requestObject), Encoding.UTF8, LorraVex.Common.Definitions.APPLICATION_JSON), "userData");
                _logger.Information($"{url} content={content.ToString()}");
                var parameters = new Dictionary<string, string>
                {
                    { "Basic", Convert.ToBase64String(Encoding.Default.GetBytes(
                        $"{username}:{password}")) ?? ""}
                };

                // A second check, so a cancellation that arrives while the parts are being built
                // stops the send; the token also goes to Receive for the request itself.
                cancellationToken.ThrowIfCancellationRequested();

                var response = await _webService.Receive<Dictionary<string, object>>(url, RequestMethod.PUT, content, cancellationToken, parameters);
                string message = string.Empty;

                if (response.Status == HttpStatusCode.OK)
                {
                    cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.ACCOUNT_ACTIVATED, CloudType.INTEMP_VERIFY, string.Empty, response.ParsedObject);
                }
                else
                {
                    var parsedContent = GetParsedContent(response.Content);
                    message = parsedContent.GetParsedValue("message");
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.INTEMP_VERIFY, message);
                }
            }
            catch (OperationCanceledException operationCancelException)
            {
                // Cancellation, including TaskCanceledException, which derives from it, is passed
                // on rather than turned into a result; this catch must stay ahead of catch
                // (Exception) to take effect.
                throw operationCancelException;
            }
            catch (Exception ex)
            {
                _logger.Information(ex.StackTrace ?? "");
                _logger.Error("Failed to upload the readout to the InTempConnect");
                _logger.Error(ex.ToString());
                // Connectivity is checked again after a failure, so a link lost mid-upload reports
                // NO_INTERNET rather than the generic not-responding result.
                if (!_networkService.HasNetworkAccess()) return new CloudResult(CloudConnectionStatus.NO_INTERNET, CloudType.INTEMP_VERIFY, string.Empty);
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.DEVICE_IN_USE_OR_NOT_RESPONDING, CloudType.INTEMP_VERIFY, "Failed to upload the readout to the InTempConnect");
            }

            return cloudAuthenticationResult;
        }
    }
}
