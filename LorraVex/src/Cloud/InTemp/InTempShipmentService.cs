/*
 * Wraps the InTemp shipment web endpoints: creating a shipment, listing shipment locations, and
 * looking up one shipment by shipment number, configuration id or logger serial number. Each
 * method reads the current InTemp account from NorsaFen.Current.CloudManager and stores a base64
 * "username:password" value under the "Basic" header key. It then builds a URL from
 * InTempConstants.SHP_SERVER_PATH and the organization id and hands both to
 * IWebService.ReceiveAsync. The reply becomes a CloudResult tagged CloudType.InTemp: the status is
 * mapped through ToCloudConnectionStatus, the parsed object is kept only on 200, and otherwise the
 * raw body is the message. Exceptions thrown inside the try blocks are caught:
 * ServerErrorException and HttpRequestException give Error, anything else gives Unknown, and each
 * is logged at Debug level.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using LorraVex.Cloud.Extensions;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    /// <summary>
    /// Holds no per-call state, only the two injected services, so one instance serves requests for
    /// any organization id.
    /// </summary>
    public class InTempShipmentService : IShipmentService
    {
        /// <summary>
        /// Only the catch blocks use it, each writing the exception's message and stack trace at
        /// Debug level.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Performs every HTTP exchange. Each method passes it the URL, verb, content type,
        /// optional body and header dictionary, and for ShipmentInfoModel replies also the shared
        /// serializer settings.
        /// </summary>
        private readonly IWebService _webService;

        /// <summary>
        /// Both dependencies are stored without null checks. A null web service surfaces as a
        /// NullReferenceException inside the try block of a call and comes back as an Unknown
        /// result.
        /// </summary>
        public InTempShipmentService(ILogger logger, IWebService webService)
        {
            _logger = logger;
            _webService = webService;
        }

        /// <summary>
        /// Posts the shipment to the organization's shipment endpoint and returns the server's
        /// copy. A null request returns null, not a CloudResult, so callers must check for null
        /// before reading the status.
        /// </summary>
        public async Task<CloudResult> CreateShipment(long organizationId, object requestModel)
        {
            // This check runs before the try block, so a null model writes no log line and returns
            // no CloudResult, while every failure below produces one.
            if (requestModel == null)
                return null;

            // The body is serialized with the shared converter settings, so the status and logger
            // type enums go out as the server's string codes.
            var shipmentRequestModel = requestModel as ShipmentInfoModel;

            // Declared without a value; each branch of the try and each catch assigns it, which
            // lets the single return at the end compile.
            CloudResult cloudAuthenticationResult;
            try
            {
                // The as cast also yields null for an account of any other type, so such an
                // account fails the same way as a missing one.
                var inTempAccount = NorsaFen.Current.CloudManager.InTemp.Account as InTempAccount;                

                // A new dictionary is built on each call, so header entries never carry over
                // between requests.
                var headerInfo = new Dictionary<string, string>();

                // The "Basic" entry carries base64 of "username:password". For example, "a:b"
                // becomes the bytes 61 3A 62, which encode to "YTpi". A missing account throws
                // here and is reported as Unknown by the last catch.
                headerInfo["Basic"] = Convert.ToBase64String(Encoding.Default.GetBytes(inTempAccount.Username + ":" + inTempAccount.Password)) ?? "";

                // The parts are joined with no separator added. For organizationId 42 the URL is
                // SHP_SERVER_PATH followed by "ws/shipments/organization/42/shipment", so the
                // constant must supply any slash before "ws".
                var url = $"{InTempConstants.SHP_SERVER_PATH}{"ws/shipments/organization/"}{organizationId}{"/shipment"}";


                // If requestModel is not a ShipmentInfoModel, the as cast gives null and Json.NET
                // serializes it as the text "null", which is then posted as the body. The same
                // settings object both writes the body and reads the reply into ShipmentInfoModel.
                var response = await _webService.ReceiveAsync<ShipmentInfoModel>(url, RequestMethod.POST, "application/json", JsonConvert.SerializeObject(shipmentRequestModel, ShipmentInfoModelSerializeConverter.Settings), headerInfo, ShipmentInfoModelSerializeConverter.Settings);

                // Only 200 counts as success. Any other status keeps the raw response body as the
                // message and leaves the parsed object null.
                if (response.Status == HttpStatusCode.OK)
                {
                    // ParsedObject is typed as object, so callers cast it back to
                    // ShipmentInfoModel to read the server's copy.
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, string.Empty, response.ParsedObject);
                }
                else
                {
                    // Content is passed on unparsed, so the message holds whatever text the server
                    // sent, possibly empty.
                    var message = response.Content;

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug($"InTempConnectShipmentService.CreateShipment(): Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                // The exception text goes only to the log; the caller sees Error with an empty
                // message.
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectShipmentService.CreateShipment: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                // A transport failure maps to the same Error status as a server error, so the two
                // are told apart only in the log.
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (Exception ex)
            {
                // C# requires this general catch to come last; above the specific ones it would
                // make them unreachable and the code would not compile.
                _logger.Debug($"InTempConnectShipmentService.CreateShipment: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                // Unknown covers failures outside the two transport exceptions, such as a missing
                // account or a null web service.
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Unknown, CloudType.InTemp, string.Empty, null);
            }
            // Past the null guard this is never null: every path above assigns a CloudResult.
            return cloudAuthenticationResult;
        }

        /// <summary>
        /// Lists the organization's shipment locations as a list of ShipmentLocation. Its status,
        /// message and failure mapping are the same as in CreateShipment.
        /// </summary>
        public async Task<CloudResult> GetShipmentLocations(long organizationId)
        {

            CloudResult cloudAuthenticationResult;
            // There is no argument check here; organizationId is a long and cannot be null, so
            // every call reaches the web request.
            try
            {
                var inTempAccount = NorsaFen.Current.CloudManager.InTemp.Account as InTempAccount;
 

                var headerInfo = new Dictionary<string, string>();

                // Built the same way as in CreateShipment; a missing account throws here and ends
                // as Unknown.
                headerInfo["Basic"] = Convert.ToBase64String(Encoding.Default.GetBytes(inTempAccount.Username + ":" + inTempAccount.Password)) ?? "";

                // For organizationId 7 the path ends "ws/shipments/organization/7/locations".
                var url = $"{InTempConstants.SHP_SERVER_PATH}{"ws/shipments/organization/"}{organizationId}{"/locations"}";


                // No serializer settings are passed here because ShipmentLocation has no enum or
                // date fields that need the custom converters.
                var response = await _webService.ReceiveAsync<List<ShipmentLocation>>(url, RequestMethod.GET, "application/json", null, headerInfo);

                // On success ParsedObject is a List<ShipmentLocation>, unlike the other four
                // methods here, which return a ShipmentInfoModel.
                if (response.Status == HttpStatusCode.OK)
                {
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, string.Empty, response.ParsedObject);
                }
                else
                {
                    var message = response.Content;

                    // A failed listing carries a null object, not an empty list, so "no locations"
                    // (an empty list with OK) is told apart from failure only by status.
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentLocations(): Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentLocations: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (Exception ex)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentLocations: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Unknown, CloudType.InTemp, string.Empty, null);
            }
            // The caller always gets a CloudResult from this method, never null.
            return cloudAuthenticationResult;

        }

        /// <summary>
        /// Looks up one shipment by its number under the organization. The number goes straight
        /// into the URL path.
        /// </summary>
        public async Task<CloudResult> GetShipmentDetailsFromShipmentNumber(long organizationId, long shipmentNumber)
        {
            CloudResult cloudAuthenticationResult;
            try
            {
                // Credentials are read on every call, so a change of account in the cloud manager
                // applies to the next lookup.
                var inTempAccount = NorsaFen.Current.CloudManager.InTemp.Account as InTempAccount;


                var headerInfo = new Dictionary<string, string>();

                headerInfo["Basic"] = Convert.ToBase64String(Encoding.Default.GetBytes(inTempAccount.Username + ":" + inTempAccount.Password)) ?? "";

                // With organizationId 7 and shipmentNumber 1001 the path ends
                // ".../organization/7/shipment/1001". The extra segment and the GET verb separate
                // this from CreateShipment, which POSTs to ".../shipment".
                var url = $"{InTempConstants.SHP_SERVER_PATH}{"ws/shipments/organization/"}{organizationId}{"/shipment/"}{shipmentNumber}";

                // The body argument is null because GET sends none. The shared settings are still
                // passed so the reply parses the same way as CreateShipment's.
                var response = await _webService.ReceiveAsync<ShipmentInfoModel>(url, RequestMethod.GET, "application/json", null, headerInfo, ShipmentInfoModelSerializeConverter.Settings);

                // Any non-200 code, such as 404, falls to the else branch with the raw body as
                // message and no object.
                if (response.Status == HttpStatusCode.OK)
                {
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, string.Empty, response.ParsedObject);
                }
                else
                {
                    var message = response.Content;

                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetails(): Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                // As in the other methods, a server exception becomes Error with an empty message.
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetails: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (Exception ex)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetails: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                // Unknown here also covers a null or wrongly typed account, as in CreateShipment.
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Unknown, CloudType.InTemp, string.Empty, null);
            }
            return cloudAuthenticationResult;
        }

        /// <summary>
        /// Looks up the shipment tied to a logger configuration id. The result handling is the same
        /// as the other lookups.
        /// </summary>
        public async Task<CloudResult> GetShipmentDetailsFromConfigId(long organizationId, long configId)
        {
            CloudResult cloudAuthenticationResult;
            try
            {
                var inTempAccount = NorsaFen.Current.CloudManager.InTemp.Account as InTempAccount;


                var headerInfo = new Dictionary<string, string>();

                headerInfo["Basic"] = Convert.ToBase64String(Encoding.Default.GetBytes(inTempAccount.Username + ":" + inTempAccount.Password)) ?? "";

                // For configId 55 under organization 7 the path ends
                // ".../organization/7/config/55".
                var url = $"{InTempConstants.SHP_SERVER_PATH}{"ws/shipments/organization/"}{organizationId}{"/config/"}{configId}";

                // Parsed with the same settings as the other ShipmentInfoModel lookups, so results
                // from any lookup have the same shape.
                var response = await _webService.ReceiveAsync<ShipmentInfoModel>(url, RequestMethod.GET, "application/json", null, headerInfo, ShipmentInfoModelSerializeConverter.Settings);

                if (response.Status == HttpStatusCode.OK)
                {
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, string.Empty, response.ParsedObject);
                }
                else
                {
                    var message = response.Content;

                    // A failed lookup keeps the server's text as message and leaves the object
                    // null.
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetailsFromConfigId(): Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetailsFromConfigId: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (Exception ex)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetailsFromConfigId: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Unknown, CloudType.InTemp, string.Empty, null);
            }
            // Returns the single result assigned in exactly one of the branches above.
            return cloudAuthenticationResult;
        }

        /// <summary>
        /// Looks up the shipment that holds the logger with this serial number. The serial number
        /// is a string and goes into the path unchanged.
        /// </summary>
        public async Task<CloudResult> GetShipmentDetailsFromSerialNumber(long organizationId, string serialNumber)
        {
            CloudResult cloudAuthenticationResult;
            try
            {
                // Read fresh for this call, as in every other method here.
                var inTempAccount = NorsaFen.Current.CloudManager.InTemp.Account as InTempAccount;


                var headerInfo = new Dictionary<string, string>();

                headerInfo["Basic"] = Convert.ToBase64String(Encoding.Default.GetBytes(inTempAccount.Username + ":" + inTempAccount.Password)) ?? "";

                // The serial is inserted without escaping, so it must be valid as one path
                // segment. A null or empty serial interpolates as nothing, leaving the URL ending
                // in "/logger/".
                var url = $"{InTempConstants.SHP_SERVER_PATH}{"ws/shipments/organization/"}{organizationId}{"/logger/"}{serialNumber}";

                // This lookup deserializes with the shared settings, so status strings become
                // ShipmentStatus values and string serial numbers parse to long. An unrecognized
                // status string throws inside the converter and is reported as Unknown.
                var response = await _webService.ReceiveAsync<ShipmentInfoModel>(url, RequestMethod.GET, "application/json", null,headerInfo, ShipmentInfoModelSerializeConverter.Settings);

                if (response.Status == HttpStatusCode.OK)
                {
                    // Success carries the parsed ShipmentInfoModel and an empty message.
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, string.Empty, response.ParsedObject);
                }
                else
                {
                    var message = response.Content;

                    // The status passes through ToCloudConnectionStatus unchanged from the HTTP
                    // reply; only the object is dropped.
                    cloudAuthenticationResult = new CloudResult(response.Status.ToCloudConnectionStatus(), CloudType.InTemp, message, null);
                }
            }
            catch (ServerErrorException serverException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetailsFromSerialNumber(): Exception occured while logging in. Exception {serverException.Message} with stacktrace {serverException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (HttpRequestException httpException)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetailsFromSerialNumber: Exception occured while logging in. Exception {httpException.Message} with stacktrace {httpException.StackTrace}");
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Error, CloudType.InTemp, string.Empty, null);
            }
            catch (Exception ex)
            {
                _logger.Debug($"InTempConnectShipmentService.GetShipmentDetailsFromSerialNumber: Exception occurent while logging in. Exception {ex.Message} with stacktrace {ex.StackTrace}");
                // Any other exception becomes Unknown with an empty message, after being logged.
                cloudAuthenticationResult = new CloudResult(CloudConnectionStatus.Unknown, CloudType.InTemp, string.Empty, null);
            }
            // The caller receives the CloudResult from whichever branch ran; nothing is rethrown.
            return cloudAuthenticationResult;
        }

    }
}
