/*
 * Uploads a logger readout file to the cloud server as a multipart PUT request and turns the reply
 * into a CloudResult. The constructor resolves the logger, web and network services from
 * NorsaFen.Current. The upload checks network access first, then builds a form with the raw bytes
 * and a JSON part holding the trip and event lists, and passes the encoded credentials in a
 * parameters dictionary. A 200 reply yields Uploaded; any other status reads a "message" field
 * from the error body. Cancellation and ServerErrorException reach the caller; other exceptions
 * are logged and reported as Failed or Error.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Cloud.Extensions;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    public class InTempUploadService : IUploadService
    {
        private readonly ILogger _logger;
        private readonly IWebService _webService;
        private readonly INetworkService _networkService;

        /// <summary>
        /// Dependencies come from NorsaFen.Current at construction, so those registrations must
        /// exist before this service is created.
        /// </summary>
        public InTempUploadService()
        {
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _webService = NorsaFen.Current.GetInstance<IWebService>();
            _networkService = NorsaFen.Current.GetInstance<INetworkService>();
        }

        /// <summary>
        /// Only used for non-OK replies; a body that is not a JSON object makes Newtonsoft throw,
        /// and the general catch below turns that into an Error result.
        /// </summary>
        Dictionary<string, object> GetParsedContent(string content) => JsonConvert.DeserializeObject<Dictionary<string, object>>(content);

        /// <summary>
        /// Returns Failed without network, throws OperationCanceledException when the token is
        /// cancelled, and the optional lists may be null.
        /// </summary>
        public async Task<CloudResult> UploadHOBOData(string fileName, byte[] readOutData, string username, string password, CancellationToken cancellationToken, List<EventInfo> eventInfoList = null, List<TripInfo> tripInfoList = null)
        {
            // Checked before anything is logged or built, so an offline device gets Failed with no
            // message.
            if (!(_networkService.HasNetworkAccess()))
                return new CloudResult(CloudConnectionStatus.Failed, CloudType.InTemp);

            if (cancellationToken.IsCancellationRequested)
                cancellationToken.ThrowIfCancellationRequested();

            if (cancellationToken.IsCancellationRequested)
                cancellationToken.ThrowIfCancellationRequested();

            CloudResult cloudResult;
            try
            {
                // A blank name is replaced because it becomes the file name of the "fileData" form
                // part.
                if (string.IsNullOrWhiteSpace(fileName))
                    fileName = "hobofile.hobo";
                // Null trip or event lists are serialized as JSON null under Newtonsoft's default
                // null handling, not left out.
                var requestObject = new Dictionary<string, object>
                {
                    { "requestingApp", "INTEMP" },
                    { "tripInfoList", tripInfoList },
                    { "eventList", eventInfoList }
                };

                _logger.Information("UploadReadoutFile API called");

                var url = (InTempConstants.SERVER_PATH + "intemp/data");
                var content = new MultipartFormDataContent();
                var byteArrayContent = new ByteArrayContent(readOutData);
                byteArrayContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");
                var uploadJson = JsonConvert.SerializeObject(requestObject);
                // The form field names "fileData" and "userData" are the keys the request carries;
                // renaming them changes the request body.
                content.Add(byteArrayContent, "fileData", fileName);
                content.Add(new StringContent(uploadJson, Encoding.UTF8, "application/json"), "userData");
                _logger.Information("Json Request Object: " + uploadJson);
                _logger.Information($"{url} content={content}");

                var parameters = new Dictionary<string, string>();
                // Credentials are joined as "user:password" and base64 encoded, e.g. "a" and "b"
                // give "a:b" and then "YTpi"; they travel in the parameters dictionary under the
                // key "Basic".
                parameters["Basic"] = Convert.ToBase64String(Encoding.Default.GetBytes(username + ":" + password)) ?? "";

                // Last cancellation point before the network call; after this the token is handed
                // to Receive.
                if (cancellationToken.IsCancellationRequested)
                    cancellationToken.ThrowIfCancellationRequested();

                var response = await _webService.Receive<Dictionary<string,object>>(url, RequestMethod.PUT, content, cancellationToken, parameters);

                var message = string.Empty;
                // Only exactly 200 counts as uploaded; any other status, including other 2xx
                // codes, goes to the error branch.
                if (response.Status == HttpStatusCode.OK)
                {
                    cloudResult = new CloudResult(CloudConnectionStatus.Uploaded, CloudType.InTemp, string.Empty, response.ParsedObject);
                }
                else
                {
                    // The status is converted through ToCloudConnectionStatus and the server's
                    // message is carried in the result for display.
                    var parsedContent = GetParsedContent(response.Content);
                    message = parsedContent.GetParsedValue("message");
                    cloudResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, message, null);
                }
            } 
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (ServerErrorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                _logger.Information(ex.StackTrace ?? "");
                _logger.Error("Failed to upload the readout to the InTempConnect");
                _logger.Error(ex.ToString());                
                // The network is checked again so an exception caused by lost connectivity is
                // reported as Failed, matching the early return, rather than Error.
                if (!_networkService.HasNetworkAccess())
                    return new CloudResult(CloudConnectionStatus.Failed, CloudType.InTemp);
                cloudResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, "Failed to upload the readout to the InTempConnect");
            }
            return cloudResult;
        }
    }
}
