/*
 * Uploads logger readouts to a cloud account and fetches the data and event date range that
 * account holds for a logger. Upload turns a ReadoutUploadPostRequest into JSON without null
 * members, optionally gzips it, POSTs it to the account's UPLOAD_READOUT URL with the user id
 * appended, and reduces the reply to a success flag and status code. GetDateRangeForDataUpload
 * fills the DATE_RANGE_UPLOAD_READOUT template and parses a MinMaxPostResponse from a 200 reply.
 * The other classes give the JSON body shape, with date setters that reformat their input, and
 * EventDefinitions holds a static table of allowed event codes per model number.
 */
using LorraVex.Cloud.Services;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net;

namespace LorraVex.Cloud.Upload
{
    /// <summary>
    /// Holds no per-call state beyond the injected web service and logger, so one instance can
    /// serve many uploads.
    /// </summary>
    public class HttpUploadReadoutService : IHttpUploadReadoutService
    {
        readonly IWebService _webService;
        readonly ILogger _logger;

        public HttpUploadReadoutService(IWebService webService, ILogger logger)
        {
            _webService = webService;
            _logger = logger;
        }

        /// <summary>
        /// Runs the whole request on the thread pool through Task.Run. It returns (true, 204) only
        /// when the server answers 204 No Content, and (false, status) for any other status,
        /// including 200. Any exception while building or sending the request is logged and turned
        /// into (false, 417), so a 417 seen by the caller may come from the server or from the
        /// catch below.
        /// </summary>
        public Task<Tuple<bool, int>> Upload(ReadoutUploadPostRequest request, IAccountService accountService, bool shouldCompress = true)
        {
            return Task.Run(async () =>
            {
                try
                {
                    var account = accountService.Account;

                    var userId = account.UserId;
                    // Plain concatenation with no separator, so the stored URL must already end
                    // where the id belongs: a stored value X/ and user id 42 give X/42.
                    var url = string.Format("{0}{1}", accountService.Urls["UPLOAD_READOUT"], userId);

                    // NullValueHandling.Ignore leaves unset members such as a null events list out
                    // of the body entirely instead of sending them as null; LoggerId is never sent
                    // because it carries JsonIgnore.
                    var postJson = JsonConvert.SerializeObject(request,Formatting.None,new JsonSerializerSettings() {NullValueHandling=NullValueHandling.Ignore });
                    _logger.Debug("UploadReadoutService.Upload: URL : " + url);
                    _logger.Debug("UploadReadoutService.Upload: JSON : " + postJson);

                    // The gzip path sends raw compressed bytes marked with Content-Encoding gzip;
                    // the other path sends the JSON text as a StringContent.
                    HttpContent requestContent = shouldCompress ? GetGzipContent(postJson) : GetStringContent(postJson); // HTTP content

                    // StringContent comes with its own text/plain Content-Type while
                    // ByteArrayContent has none, and Content-Type takes a single value, so the old
                    // one is removed first; this lets both paths end with application/json without
                    // a failing second Add.
                    if (requestContent.Headers.Contains("content-type"))
                    {
                        requestContent.Headers.Remove("content-type");
                    }
                    requestContent.Headers.Add("content-type", "application/json"); // specify json type

                    // The account's auth token goes to Receive under the key Bearer along with the
                    // prepared content.
                    var result  = await _webService.Receive<string>(url, RequestMethod.POST, requestContent, new Dictionary<string, string> { { "Bearer", account.AuthToken } });

                    // Only 204 counts as success; any other status code, even another 2xx one, is
                    // passed back with false.
                    if (result.Status == HttpStatusCode.NoContent) return new Tuple<bool, int>(true, 204);
                    else return new Tuple<bool, int>(false, (int) result.Status);
                }
                catch (Exception e)
                {
                    // LoggerId is logged here because it is the one request field that never
                    // reaches the JSON.
                    _logger.Error("UploadReadoutService.Upload: Failed to upload readout for logger: " + request.LoggerId);
                    _logger.Error(e.ToString());
                    return new Tuple<bool, int>(false, 417);
                }
            });
        }
        /// <summary>
        /// StringContent encodes the text as UTF-8 by default; its text/plain media type is
        /// replaced in Upload.
        /// </summary>
        private HttpContent GetStringContent(string postJson)
        {
            return new StringContent(postJson);
        }
        /// <summary>
        /// The Content-Encoding gzip header lets the server know it must inflate the body before
        /// reading the JSON.
        /// </summary>
        private HttpContent GetGzipContent(string postJson)
        {
            var jsonBytes = GetGZipCompressedArray(postJson);
            var content = new ByteArrayContent(jsonBytes);
            content.Headers.Add("content-encoding", "gzip");
            return content;
        }

        /// <summary>
        /// Compresses the UTF-8 bytes of the JSON into an in-memory gzip stream and returns the
        /// resulting bytes.
        /// </summary>
        private byte[] GetGZipCompressedArray(string postJson)
        {
            var buffer = new byte[0];
            using (var outStream = new MemoryStream())
            {
                // The GZipStream has to be disposed before the bytes are read, because disposal
                // writes the last compressed block and the gzip trailer; reading inside this using
                // would return a truncated stream.
                using (var gZipStream = new GZipStream(outStream, CompressionMode.Compress))
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(postJson)))
                    ms.CopyTo(gZipStream);

                // Disposing the GZipStream also closed outStream, but MemoryStream.ToArray still
                // returns the contents of a closed stream, so reading here is valid.
                buffer = outStream.ToArray();
                return buffer;
            }
        }

        /// <summary>
        /// Returns (false, status, GetDefaults()) for any status other than 200, and (true, 200,
        /// parsed response) otherwise. Unlike Upload there is no Task.Run or catch, so exceptions
        /// from the request or from JSON parsing reach the caller.
        /// </summary>
        public async Task<Tuple<bool,int,MinMaxPostResponse>> GetDateRangeForDataUpload(string configurationDate, int serialNumber, IAccountService accountService)
        {

            var account = accountService.Account;

            var userId = account.UserId;
            // The template is a composite format string filled with {0} user id, {1} serial number
            // and {2} configuration date. EscapeUriString then percent-encodes characters such as
            // a space inside the date, which becomes %20, while leaving / ? & and : as they are.
            var url = System.Uri.EscapeUriString(string.Format(accountService.Urls["DATE_RANGE_UPLOAD_READOUT"], userId, serialNumber, configurationDate));

            var result = await _webService.Receive<string>(url, RequestMethod.GET, "application/json", "", new Dictionary<string, string> { { "Bearer", account.AuthToken } });
            // The failure result is built first, so every non-200 status, 204 included, yields
            // false with all dates null and NewLogger false; callers must check the flag before
            // trusting NewLogger.
            var ret = new Tuple<bool, int, MinMaxPostResponse>(false, (int)result.Status, MinMaxPostResponse.GetDefaults());
            if (result.Status == HttpStatusCode.OK)
            {
                // Json.NET maps the snake_case keys straight onto the same-named properties; keys
                // missing from the reply leave their dates null.
                var minMaxResponse = JsonConvert.DeserializeObject<MinMaxPostResponse>(result.Content);

                // A reply without a first data date marks the logger as new. This line only ever
                // sets the flag to true, so a NewLogger value that was read from the JSON is kept
                // whenever data_min_date is present.
                if(minMaxResponse.data_min_date == null) minMaxResponse.NewLogger = true;

                ret = new Tuple<bool, int, MinMaxPostResponse>(true, (int)result.Status, minMaxResponse);
            }
            return ret;
        }
    }

    /// <summary>
    /// Property names are already snake_case, so they serialize as the keys serial_number and
    /// configuration_date without attributes.
    /// </summary>
    class MinMaxPostRequest
    {
        public int serial_number { get; set; }
        public string configuration_date { get; set; }
    }

    /// <summary>
    /// Date range reply for one logger; the four nullable dates map directly to JSON keys of the
    /// same names, and NewLogger is normally set by GetDateRangeForDataUpload rather than by the
    /// server.
    /// </summary>
    public class MinMaxPostResponse
    {
        DateTime? _data_min_date;
        DateTime? _data_max_date;
        DateTime? _event_min_date;
        DateTime? _event_max_date;
        public DateTime? data_min_date { get { return _data_min_date; } set { _data_min_date = value; } } //Date of first data retrieved.
        public DateTime? data_max_date { get { return _data_max_date; } set { _data_max_date = value; } } //Date of last data available at the time of this call, may still be new data(not latest)
        public DateTime? event_min_date { get { return _event_min_date; } set { _event_min_date = value; } }
        public DateTime? event_max_date { get { return _event_max_date; } set { _event_max_date = value; } }
        public bool NewLogger { get; set; } = false;

        /// <summary>
        /// Gives the same values a new instance already has and serves as the non-null payload of a
        /// failed date range request.
        /// </summary>
        public static MinMaxPostResponse GetDefaults()
        {
            var ret = new MinMaxPostResponse();

            ret.data_min_date = null;
            ret.data_max_date = null;
            ret.event_min_date = null;
            ret.event_max_date = null;
            return ret;
        }
    }

    /// <summary>
    /// Body of a readout upload. Equality and hashing use only LoggerId, so two requests for the
    /// same logger count as equal whatever their channels and events hold, and a set keeps just one
    /// of them.
    /// </summary>
    public class ReadoutUploadPostRequest
    {
        /// <summary>
        /// Kept out of the JSON; it identifies the request locally for logging and equality.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string LoggerId { get; set; }
        /// <summary>
        /// Starts with a fixed default name, so the key is always sent unless a caller sets it to
        /// null.
        /// </summary>
        [PropertyDictName(PropertyName = "DataSourceName")]
        public string data_source_name { get; set; } = "HOBOconnect";
        /// <summary>
        /// Either list may be left null; the serializer settings in Upload then drop that key from
        /// the body.
        /// </summary>
        public List<ReadoutUploadChannelData> channels { get; set; }
        public List<ReadoutUploadEvent> events { get; set; }

        /// <summary>
        /// The static string.Equals treats two null LoggerIds as equal, so two requests that both
        /// lack an id compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var cs = obj as ReadoutUploadPostRequest;
            if (cs == null)
                return false;
            return string.Equals(LoggerId, cs.LoggerId);
        }

        public override int GetHashCode()
        {
            // Null and empty ids both hash to 0; they are not equal to each other, but a shared
            // hash is allowed, and equal ids always hash alike.
            return string.IsNullOrEmpty(LoggerId) ? 0 : LoggerId.GetHashCode();
        }
    }

    /// <summary>
    /// One channel of readings for one logger and sensor, with its samples in sensor_data.
    /// </summary>
    public class ReadoutUploadChannelData
    {
        string _configuration_date;
        public string configuration_date
        {
            get => _configuration_date;
            set
            {
                // A null or empty assignment is ignored and keeps the previous value, which is
                // null if none was set, so the serializer then omits the key.
                if (string.IsNullOrEmpty(value)) return;

                // The stored value is the reformatted string, so the getter can return different
                // text than was assigned; deserialization goes through this setter too.
                _configuration_date = UtilityMethods.FormatToHOBOLinkDate(value);
            }
        }
        public int data_type_id { get; set; }
        public string logger_sn { get; set; }
        public string measurement_type { get; set; }
        public bool must_be_current { get; set; }
        public string sensor_sn { get; set; }
        public string scaled_units { get; set; }
        public List<ReadoutUploadSensorData> sensor_data { get; set; }
    }

    /// <summary>
    /// One sample of a channel: a reformatted timestamp and its value.
    /// </summary>
    public class ReadoutUploadSensorData
    {
        string _datetime;
        public string datetime
        {
            get => _datetime;
            set
            {
                // Same rule as the channel configuration date: empty input is ignored and anything
                // else is reformatted before storage.
                if (string.IsNullOrEmpty(value)) return;

                _datetime = UtilityMethods.FormatToHOBOLinkDate(value);
            }
        }
        public double value { get; set; }
    }

    /// <summary>
    /// Events of one logger, listed in event_data, with the same date handling as a channel.
    /// </summary>
    public class ReadoutUploadEvent
    {
        string _configuration_date;
        public string configuration_date
        {
            get => _configuration_date;
            set
            {
                // An empty value leaves the earlier date in place.
                if (string.IsNullOrEmpty(value)) return;

                _configuration_date = UtilityMethods.FormatToHOBOLinkDate(value);
            }
        }
        public string logger_sn { get; set; }
        public bool must_be_current { get; set; }
        public List<ReadoutUploadEventData> event_data { get; set; }
    }

    /// <summary>
    /// One event occurrence with its code pair, value, message and reformatted time.
    /// </summary>
    public class ReadoutUploadEventData
    {
        string _event_time;
        public string event_time
        {
            get => _event_time;
            set
            {
                // Empty input is skipped, so an event without a time serializes with no event_time
                // key.
                if (string.IsNullOrEmpty(value)) return;

                _event_time = UtilityMethods.FormatToHOBOLinkDate(value);
            }
        }
        public int event_code { get; set; }
        public int event_sub_code { get; set; }
        public double event_value { get; set; }
        public string event_message { get; set; }
    }

    /// <summary>
    /// Maps model numbers to the (event code, sub-code) pairs accepted for them. The table is
    /// filled once and is read only through IsSupported; every pair listed uses event code 14.
    /// </summary>
    public static class EventDefinitions
    {
        private static Dictionary<short, List<Tuple<short, short>>> SupportedEvents { get; set; }

        /// <summary>
        /// Runs once, before the first use of the class. Dictionary.Add throws on a repeated key,
        /// which would make the type fail to initialize and every later IsSupported call throw, so
        /// each model number must appear only once.
        /// </summary>
        static EventDefinitions()
        {
            SupportedEvents = new Dictionary<short, List<Tuple<short, short>>>();
            SupportedEvents.Add(0x2504 /*9476 UX160*/, new List<Tuple<short,short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2402 /*9218 UX120*/, new List<Tuple<short,short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26)
                    , Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2403 /*9219 UX120*/, new List<Tuple<short,short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)11), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26)
                    , Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)28), Tuple.Create((short) 14,(short)29), Tuple.Create((short) 14,(short)32), Tuple.Create((short) 14,(short)33), Tuple.Create((short) 14,(short)47)});
            // Sub-code 31 sits after 57 in this list; order does not matter because IsSupported
            // scans the whole list.
            SupportedEvents.Add(0x1104 /*4356 UX90*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)11), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25)
                    , Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)28), Tuple.Create((short) 14,(short)29), Tuple.Create((short) 14,(short)30), Tuple.Create((short) 14,(short)47), Tuple.Create((short) 14,(short)53), Tuple.Create((short) 14,(short)54), Tuple.Create((short) 14,(short)55)
                    , Tuple.Create((short) 14,(short)56), Tuple.Create((short) 14,(short)57), Tuple.Create((short) 14,(short)31), Tuple.Create((short) 14,(short)76), Tuple.Create((short) 14,(short)77)});
            SupportedEvents.Add(0x1105 /*4357 UX90*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)11), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25)
                    , Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)28), Tuple.Create((short) 14,(short)29), Tuple.Create((short) 14,(short)30), Tuple.Create((short) 14,(short)47), Tuple.Create((short) 14,(short)53), Tuple.Create((short) 14,(short)54), Tuple.Create((short) 14,(short)55)
                    , Tuple.Create((short) 14,(short)56), Tuple.Create((short) 14,(short)57), Tuple.Create((short) 14,(short)31), Tuple.Create((short) 14,(short)76), Tuple.Create((short) 14,(short)77)});
            SupportedEvents.Add(0x2201 /*8705 UX100001M*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2202 /*8706 UX100001M*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27)
                    , Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2203 /*8707 UX100001M*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)46), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2204 /*8708 UX100003M*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)46), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2301 /*8961 UX120*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2306 /*8966 UX120*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2302 /*8962 UX120*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2307 /*8967 UX120*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2303 /*8963 UX150*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2304 /*8964 UX150*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2305 /*8965 UX150*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)47)});
            SupportedEvents.Add(0x2500 /*9472 UX160*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)1), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4)
                    , Tuple.Create((short) 14,(short)7), Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)26), Tuple.Create((short) 14,(short)27)
                    , Tuple.Create((short) 14,(short)47), Tuple.Create((short) 14,(short)48), Tuple.Create((short) 14,(short)49), Tuple.Create((short) 14,(short)50), Tuple.Create((short) 14,(short)51), Tuple.Create((short) 14,(short)75)});
            SupportedEvents.Add(0x2406 /*9222 UX120*/, new List<Tuple<short, short>>{ Tuple.Create((short) 14,(short)0), Tuple.Create((short) 14,(short)2), Tuple.Create((short) 14,(short)3), Tuple.Create((short) 14,(short)4), Tuple.Create((short) 14,(short)7)
                    , Tuple.Create((short) 14,(short)15), Tuple.Create((short) 14,(short)16), Tuple.Create((short) 14,(short)24), Tuple.Create((short) 14,(short)25), Tuple.Create((short) 14,(short)28), Tuple.Create((short) 14,(short)29), Tuple.Create((short) 14,(short)40), Tuple.Create((short) 14,(short)41), Tuple.Create((short) 14,(short)47)});
        }

        /// <summary>
        /// ContainsKey is checked first so an unknown model returns false instead of throwing from
        /// the indexer; FirstOrDefault yields null when no tuple matches. For example, model 0x2504
        /// with (14, 7) is supported, (14, 3) is not because that list skips 3, and any event code
        /// other than 14 is rejected for every model.
        /// </summary>
        public static bool IsSupported( short modelNumber, short eventCode, short eventSubCode)
        {
            var isSupported = SupportedEvents.ContainsKey(modelNumber) && SupportedEvents[modelNumber].FirstOrDefault(e => e.Item1 == eventCode && e.Item2 == eventSubCode) != null;
            return isSupported;
        }
    }
}
