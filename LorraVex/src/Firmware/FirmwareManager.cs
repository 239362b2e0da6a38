/*
 * Decides which firmware each catalogued logger model should run and drives the update of a
 * connected device. FetchFirmwareInformation asks the firmware service for the newest PIC, radio
 * and sensor versions of each firmware family and stores them on the entries of
 * LoggerCatalogue.Loggers. The IsNew... and GetNew... methods later compare those stored values
 * with what a device reports. UpdateFirmWare picks one of three update processes by the
 * catalogue's FirmwareType string. Each process downloads images through DownloadFirmware or takes
 * a caller's image, pushes them to the device, polls the device's progress every two seconds and
 * then initialises the device. Progress reaches listeners only through
 * PublishFirmewareUpdateMessage, which rewrites one shared message object and stores the last
 * percentage in a field that the results copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Common;
using LorraVex.Cloud.Services;

using LorraVex.Devices.Metadata;
using Newtonsoft.Json;
using LorraVex.Utilities;
using Plugin.Connectivity;
using LorraVex.Devices;
using System.Net;
using LorraVex.Platform.Network;
using System.Threading;

namespace LorraVex.Firmware
{
    public partial class FirmwareManager : IFirmwareManager
    {
        /// <summary>
        /// Used for the version query and the image downloads. Receive returns a parsed dictionary
        /// in ParsedObject, while ReceiveData returns the image bytes there.
        /// </summary>
        private readonly IWebService _webService;
        private readonly LorraVex.Logs.ILogger _logger;
        private readonly INetworkService _networkService;
        /// <summary>
        /// Supplies the SDK mode that decides which family map GetFWForLoggerName searches. It also
        /// supplies the app name and version sent with every firmware request.
        /// </summary>
        private readonly INordeTorService _nordeTorService;
        /// <summary>
        /// Serial numbers compared with the connected device's serial. A match on an MX801 or MX802
        /// switches the requests to the _A firmware types, both in the version query and in the
        /// download.
        /// </summary>
        private IList<string> mx802RevAList = new List<string>() { "20930946" , "20966854" , "20966857"};
        /// <summary>
        /// Maps each firmware family key to the logger names that share its images.
        /// GetFWForLoggerName searches the value lists, so MX802 resolves to MX800 and MX2303
        /// resolves to MX2300. The server receives the family key, not the logger name, and keys
        /// its answers by it. Each name appears in only one list, so the search result does not
        /// depend on dictionary order.
        /// </summary>
        private Dictionary<string, List<string>> _fwMxMapping = new Dictionary<string, List<string>>()
        {
            { "MX1101", new List<string> { "MX1101" } },
            { "MX1102", new List<string> { "MX1102" } },
            { "MX1104", new List<string> { "MX1104" } },
            { "MX1105", new List<string> { "MX1105" } },
            { "MX2001", new List<string> { "MX2001" } },
            { "MX100", new List<string> { "MX100" } },
            { "MX2500", new List<string> { "MX2501" } },
            { "MX2300", new List<string> { "MX2301", "MX2302","MX2303","MX2304","MX2305" } },
            { "MX2300A", new List<string> { "MX2301A", "MX2302A" } },
            { "MX2201", new List<string> { "MX2201", "MX2202" } },
            { "MX2203", new List<string> { "MX2203", "MX2204" } },
            { "MX2205", new List<string> { "MX2205" } },
            { "MX800", new List<string> { "MX801", "MX802" } },
        };

        /// <summary>
        /// Same shape as the MX map, for CX loggers; for example, CX603 resolves to CX600. These
        /// keys must stay distinct from the MX keys, because GENERAL mode merges both maps with
        /// ToDictionary, which throws on a repeated key.
        /// </summary>
        private Dictionary<string, List<string>> _fwCxMapping = new Dictionary<string, List<string>>()
        {
            { "CX402", new List<string> { "CX402" } },
            { "CX403", new List<string> { "CX403" } },
            { "CX450", new List<string> { "CX450" } },
            { "CX405", new List<string> { "CX405" } },
            { "CX502", new List<string> { "CX502" } },
            { "CX503", new List<string> { "CX503" } },
            { "CX600", new List<string> { "CX602", "CX603" } },
            { "CX702", new List<string> { "CX702" } },
            { "CX703", new List<string> { "CX703" } }
        };

        /// <summary>
        /// Holds the last percentage passed to PublishFirmewareUpdateMessage. It is an instance
        /// field, so it carries over from one update run to the next. Every result object copies
        /// it, so a result reports the percentage of the most recent publish rather than a value of
        /// its own.
        /// </summary>
        private float _progressPercentage = 0.0F;
        /// <summary>
        /// A single message instance reused for every publish. Each call overwrites its fields and
        /// then hands the same object to the messenger.
        /// </summary>
        private FirmwareUpdateStatusMessage _firmwareUpdateMessage = new FirmwareUpdateStatusMessage();



        /// <summary>
        /// Only stores the four services and checks none of them, so a null service fails at the
        /// first call that uses it.
        /// </summary>
        public FirmwareManager(IWebService webService, LorraVex.Logs.ILogger logger, INetworkService networkService, INordeTorService nordeTorService)
        {
            _webService = webService;
            _logger = logger;
            _networkService = networkService;
            _nordeTorService = nordeTorService;
        }

        /// <summary>
        /// Builds one logger entry of a request body: the family key under loggerModel, the
        /// firmware type, and oldVersion fixed to the string "0". The version query and the
        /// download both use this shape. FetchFirmwareInformation removes duplicates by reading the
        /// loggerModel and type entries back out of these dictionaries.
        /// </summary>
        private Dictionary<string, string> GetLoggerDictionary(string type, string model)
        {
            var loggerDictionary = new Dictionary<string, string> {
                    { "loggerModel", model}, {"type", type}, { "oldVersion", "0" } };
            return loggerDictionary;
        }

        /// <summary>
        /// Returns the family key whose list contains the exact logger name, or an empty string if
        /// nothing matches or the mode is none of the three handled. It searches the MX map, the CX
        /// map or both, depending on RequiredSdkMode. Matching uses case-sensitive List.Contains,
        /// so "mx802" finds nothing. FetchFirmwareInformation skips any logger that gets the empty
        /// string.
        /// </summary>
        private string GetFWForLoggerName(string loggerName)
        {
            // The mode is read on every call and nothing is cached, so a change of RequiredSdkMode
            // applies to the next lookup.
            switch(_nordeTorService.RequiredSdkMode)
            {
                case SDKMode.MX:
                    foreach (string key in _fwMxMapping.Keys)
                    {
                        if (_fwMxMapping[key].Contains(loggerName))
                        {
                            return key;
                        }
                    }
                    break;
                case SDKMode.CX:
                    foreach (string key in _fwCxMapping.Keys)
                    {
                        if (_fwCxMapping[key].Contains(loggerName))
                        {
                            return key;
                        }
                    }
                    break;
                case SDKMode.GENERAL:
                    // GENERAL mode builds a new merged dictionary on every call. ToDictionary
                    // throws ArgumentException if a key ever appears in both maps, and that
                    // exception reaches the caller.
                    var allDictionaries = _fwMxMapping.Concat(_fwCxMapping).ToDictionary(pair => pair.Key, pair => pair.Value);
                    foreach (string key in allDictionaries.Keys)
                    {
                        if (allDictionaries[key].Contains(loggerName))
                        {
                            return key;
                        }
                    }
                   break;
                default:
                    return string.Empty;
            }

            // Reached when an MX, CX or GENERAL search finds no list containing the name.
            return string.Empty;
        }

        /// <summary>
        /// Refreshes the latest-version fields of each LoggerCatalogue entry from the firmware
        /// service. It sends one POST that lists each firmware family and component type once. It
        /// then copies the PIC, RADIO and SENSOR numbers from the answer onto every catalogue entry
        /// whose family key appears there. Any exception, including a missing token or URL key, is
        /// logged at debug level and swallowed. The caller therefore cannot tell a failed refresh
        /// from one that found nothing, and the catalogue values stay as they were.
        /// </summary>
        public async Task FetchFirmwareInformation(IAccountService accountService)
        {
            // Urls must contain the API token key and the GET_FIRMWARE_VERSION key. A missing key
            // throws KeyNotFoundException, which the catch at the end of the method absorbs.
            Dictionary<string, string> urlList = accountService.Urls;

            try
            {
                var parameters = new Dictionary<string, Object>
                {
                    { "token", urlList[Definitions.API_TOKEN] },
                    { "appName", _nordeTorService.ApplicationName},
                    { "appVersion", _nordeTorService.AppVersion},
                };
                // Collects the request entries built by GetLoggerDictionary. The Any checks before
                // each Add keep one entry per family key and type, even when several catalogue
                // names share a family.
                var loggers = new List<Dictionary<string, string>>();


                // Example: the catalogue holds MX801 and MX802, and the connected serial is not in
                // the rev-A list. MX801 adds RADIO and SENSOR entries for MX800; MX802 then finds
                // both already present and adds nothing. A logger whose name maps to no family
                // adds no entry at all.
                LoggerCatalogue.Loggers.ForEach(
                    s =>
                    {
                        var requiredFW = GetFWForLoggerName(s.LoggerName);
                        
                        if (!string.IsNullOrEmpty(requiredFW))
                        {
                            // Only PIC_RADIO1 loggers carry a separate PIC image, so only they add
                            // a PIC entry.
                            if (s.FirmwareType == "PIC_RADIO1" &&
                                !loggers.Any(l => l["loggerModel"] == requiredFW && l["type"] == "PIC"))
                                loggers.Add(GetLoggerDictionary("PIC", requiredFW));
                            // The rev-A test reads the serial of whichever device is connected
                            // when the method runs, not anything stored on the catalogue entry.
                            // For a matching MX801 or MX802, the RADIO_A and SENSOR_A types are
                            // sent instead of RADIO and SENSOR.
                            if (mx802RevAList.Any(a => a.Equals(NorsaFen.Current.ConnectedDeviceSerialNumber)) && 
                                (s.LoggerName.Equals("MX802") || s.LoggerName.Equals("MX801")))
                            {
                                if (!loggers.Any(l => l["loggerModel"] == requiredFW &&
                                l["type"] == "RADIO"))
                                    loggers.Add(GetLoggerDictionary("RADIO_A", requiredFW));
                                if (!loggers.Any(l => l["loggerModel"] == requiredFW && l["type"] == "SENSOR"))
                                    loggers.Add(GetLoggerDictionary("SENSOR_A", requiredFW));
                            }
                            else
                            {
                                if (!loggers.Any(l => l["loggerModel"] == requiredFW &&
                                l["type"] == "RADIO"))
                                    loggers.Add(GetLoggerDictionary("RADIO", requiredFW));
                                if (!loggers.Any(l => l["loggerModel"] == requiredFW && l["type"] == "SENSOR"))
                                    loggers.Add(GetLoggerDictionary("SENSOR", requiredFW));
                            }
                            
                        }
                           
                    });
                // Added last, so the serialised body holds token, appName, appVersion and the
                // finished loggers list.
                parameters.Add("loggers", loggers);
           
                // The service is queried only if a reachability probe to a public host succeeds
                // with the 5000 argument. Otherwise the method returns without touching the
                // catalogue.
                if (await _networkService.IsReachable("https://www.google.com", 5000))
                {
                    // The answer is read as family key, then component type, then version, for
                    // example {"MX800": {"RADIO": 12, "SENSOR": 3}}, and the body is serialised
                    // with Json.NET.
                    var response = await _webService.Receive<Dictionary<string, Dictionary<string, ushort>>>(urlList["GET_FIRMWARE_VERSION"], RequestMethod.POST, "application/json", JsonConvert.SerializeObject(parameters), null);

                    // A null parse result ends the method quietly and leaves the catalogue
                    // unchanged.
                    if (response.ParsedObject == null) return;
                    {
                        // Walks the catalogue rather than the request list, because several
                        // entries can share one family key and each of them must receive the same
                        // versions. A component absent from the answer leaves that entry's field
                        // at its previous value.
                        foreach (var logger in LoggerCatalogue.Loggers)
                        {
                            var requiredFW = GetFWForLoggerName(logger.LoggerName);
                            {
                                if (response.ParsedObject != null && response.ParsedObject.ContainsKey(requiredFW))
                                {
                                    // Only the keys PIC, RADIO and SENSOR are read; any other type
                                    // key in the answer is ignored.
                                    if (response.ParsedObject[requiredFW].ContainsKey("PIC"))
                                    {
                                        logger.LatestPICFirmwareVersion = response.ParsedObject[requiredFW]["PIC"];
                                        _logger.Debug(string.Format("Firmware Update Available For Logger : {0}, PIC: {1}",
                                                requiredFW, response.ParsedObject[requiredFW]["PIC"]));
                                    }

                                    if (response.ParsedObject[requiredFW].ContainsKey("RADIO"))
                                    {
                                        logger.LatestRadioFirmwareVersion = response.ParsedObject[requiredFW]["RADIO"];
                                        _logger.Debug(string.Format("Firmware Update Available For Logger : {0}, Radio: {1}",
                                              requiredFW, response.ParsedObject[requiredFW]["RADIO"]));
                                    }

                                    if (response.ParsedObject[requiredFW].ContainsKey("SENSOR"))
                                        logger.LatestSensorFirmwareVersion = response.ParsedObject[requiredFW]["SENSOR"];

                                }
                            };
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Debug("FirmwareManager: FetchFirmwareInformation failed \n " + e.ToString());
            }
        }

        /// <summary>
        /// Reports whether the catalogue holds a newer PIC or radio version than the device.
        /// Gateways always return false. First throws InvalidOperationException when the device's
        /// model number has no catalogue entry, whereas the GetNew... methods return 0 in that
        /// case. The answer is only as current as the last FetchFirmwareInformation run.
        /// </summary>
        public bool IsNewFirmwareAvailable(IDevice device)
        {
            if (device.IsGateway) return false;
            var logger = LoggerCatalogue.Loggers.First(l => l.LoggerPID == device.ModelNumber);
            // For PIC_RADIO1 loggers, one newer component is enough to return true.
            if (logger.FirmwareType == "PIC_RADIO1")
            {
                if (device.ModelNumber == 9219)
                    return (logger.LatestPICFirmwareVersion > device.RadioFirmwareVersion ||
                        logger.LatestRadioFirmwareVersion > device.PICFirmwareVersion);
                else
                {
                    // Either comparison alone decides the result. For example, a catalogue radio
                    // version of 20 against a device radio version of 18 returns true even when
                    // the PIC versions are equal.
                    return logger.LatestRadioFirmwareVersion > device.RadioFirmwareVersion ||
                        logger.LatestPICFirmwareVersion > device.PICFirmwareVersion;
                }
            }
            else
            {
                return (logger.LatestRadioFirmwareVersion > device.PICFirmwareVersion);
            }
        }

        /// <summary>
        /// Compares only the first sensor's FirmwareRevision with the catalogue's sensor version;
        /// other entries in SensorStatuses are ignored. Gateways and devices with a null or empty
        /// sensor list return false before the catalogue lookup. Only devices that reach the lookup
        /// can throw for an unknown model.
        /// </summary>
        public bool IsNewSensorFirmwareAvailable(IDevice device)
        {
            if (device.IsGateway
            || device.SensorStatuses == null
            || device.SensorStatuses.Count <= 0) return false;
            var logger = LoggerCatalogue.Loggers.First(l => l.LoggerPID == device.ModelNumber);
            return device.SensorStatuses[0].FirmwareRevision < logger.LatestSensorFirmwareVersion;
            
        }

        /// <summary>
        /// Fetches one firmware image and returns a status together with the bytes. model is a
        /// logger name that GetFWForLoggerName turns into the family key sent to the server. type
        /// is a component name such as PIC, RADIO, RADIO_SECURE or SENSOR. The work runs on the
        /// thread pool through Task.Run.
        /// </summary>
        private Task<Tuple<FIRMWARE_UPDATE_STATUS, byte[]>> DownloadFirmware(string model, string type, IAccountService accountService)
        {
            return Task.Run(async () =>
            {
                Dictionary<string, string> urlList = accountService.Urls;

                try
                {
                    // Uses the Plugin.Connectivity flag rather than the reachability probe that
                    // FetchFirmwareInformation uses. When offline it returns
                    // INTERNET_NOT_AVAILABLE with null bytes, before any URL or token lookup.
                    if (!CrossConnectivity.Current.IsConnected)
                    {
                        return new Tuple<FIRMWARE_UPDATE_STATUS, byte[]>(FIRMWARE_UPDATE_STATUS.INTERNET_NOT_AVAILABLE, null);
                    }

                    var parameters = new Dictionary<string, Object>();
                    
                    // An unknown model yields an empty family key, and that empty key is still
                    // sent; nothing stops the request here.
                    var requiredFW = GetFWForLoggerName(model);

                    // Example: type "RADIO" becomes "RADIO_A" for an MX802 whose connected serial
                    // is in the rev-A list, and RADIO_SECURE becomes RADIO_SECURE_A. The changed
                    // type goes into both the request body and the debug log.
                    if ((model.Equals("MX801") || model.Equals("MX802")) && mx802RevAList.Any(s => s.Equals(NorsaFen.Current.ConnectedDeviceSerialNumber)))
                    {
                        type = type + "_A";
                    }

                    parameters.Add("token", urlList[Definitions.API_TOKEN]);
                    parameters.Add("appName", _nordeTorService.ApplicationName);
                    parameters.Add("appVersion", _nordeTorService.AppVersion);
                    // Unlike the version query, this body carries a single entry under the key
                    // logger, not a list under loggers.
                    parameters.Add("logger", GetLoggerDictionary(type, requiredFW));

                    // Json.NET serialises the nested logger dictionary as a JSON object under
                    // logger.
                    var parameterString = JsonConvert.SerializeObject(parameters);
                    var url = urlList["GET_FIRMWARE"];
                    _logger.Debug("FirmwareManager.DownloadFirmware: for model " + model + ", for type " + type +
                        ", from " + url + ", with params " + parameterString);
                    var webResponse = await _webService.ReceiveData(url, RequestMethod.POST, "application/json", parameterString, null);
                    // Only HTTP 200 counts as DOWNLOADED. Whatever ParsedObject holds is returned
                    // in both cases, so callers that check for DOWNLOADED never use the bytes of a
                    // failed answer.
                    return new Tuple<FIRMWARE_UPDATE_STATUS, byte[]>(webResponse.Status == HttpStatusCode.OK ? FIRMWARE_UPDATE_STATUS.DOWNLOADED : FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, webResponse.ParsedObject);
                }
                catch (Exception e)
                {
                    _logger.Debug("FirmwareManager: DownloadFirmware failed \n " + e.ToString());
                }

                // Reached only after an exception, such as a missing URL key. The empty array here
                // differs from the null returned when offline, so callers must treat both as
                // meaning no image.
                return new Tuple<FIRMWARE_UPDATE_STATUS, byte[]>(FIRMWARE_UPDATE_STATUS.FIRMWARE_IMAGE_NOT_FOUND, new byte[0]);
            });
        }

        /// <summary>
        /// Entry point for an update that downloads its own images. The FirmwareType string of the
        /// catalogue entry for modelNumber selects the process; any other type does nothing beyond
        /// the first log line. The lookup sits outside any try, so an unknown modelNumber throws
        /// InvalidOperationException to the caller. Failures inside a process are caught there, and
        /// the status objects the processes return are discarded, so callers learn the outcome only
        /// from published messages.
        /// </summary>
        public async Task UpdateFirmWare(IDevice device, int modelNumber, IAccountService accountService, CancellationToken cancellationToken)
        {
            _logger.Debug("FirmwareManager.UpdateFirmware: Finding correct update process");
            var model = modelNumber;
            var type = LoggerCatalogue.Loggers.First(l => model == l.LoggerPID).FirmwareType;

            switch (type)
            {
                case "PIC_RADIO1":
                    _logger.Debug("FirmwareManager.UpdateFirmware: Starting PIC_RADIO Firmware update");
                    await PIC_RadioV1FirmwareUpdateProcess(device, model, accountService, cancellationToken);
                    break;
                case "RADIO2":
                    _logger.Debug("FirmwareManager.UpdateFirmware: Starting Radio 2 Firmware update");
                    await RadioV2FirmwareUpdateProcess(device, accountService, cancellationToken);
                    break;
                case "RADIO_SECURE":
                    _logger.Debug("FirmwareManager.UpdateFirmware: Starting Secure Radio Firmware update");
                    await RadioSecureFirmwareUpdateProcess(device, accountService, cancellationToken);
                    break;

            }
        }

        /// <summary>
        /// Overload for an image supplied by the caller. The process it selects flashes fwImage
        /// directly and never contacts the firmware service. As in the other overload, the type
        /// comes from the catalogue entry for modelNumber and the process results are discarded.
        /// </summary>
        public async Task UpdateFirmWare(IDevice device, int modelNumber, byte[] fwImage, CancellationToken cancellationToken)
        {
            var model = modelNumber;
            var type = LoggerCatalogue.Loggers.First(l => model == l.LoggerPID).FirmwareType;

            switch (type)
            {
                case "PIC_RADIO1":
                    _logger.Debug("FirmwareManager.UpdateFirmware: Starting PIC_RADIO Firmware update");
                    break;
                case "RADIO2":
                    _logger.Debug("FirmwareManager.UpdateFirmware: Starting Radio 2 Firmware update");
                    await RadioV2FirmwareUpdateProcess(device, fwImage, cancellationToken);
                    break;
                case "RADIO_SECURE":
                    _logger.Debug("FirmwareManager.UpdateFirmware: Starting Secure Radio Firmware update");
                    await RadioSecureFirmwareUpdateProcess(device, fwImage, cancellationToken);
                    break;

            }
        }

        /// <summary>
        /// Updates a PIC_RADIO1 device. It downloads only the components whose device version is
        /// lower than the catalogue version, flashes the PIC image before the radio image, then
        /// initialises the device. Published percentages run 35, 40, 45, 50, then progress values
        /// during the PIC flash, 85, progress values during the radio flash, 95 and 100. Every
        /// exit, including cancellation and unexpected exceptions, returns a result whose
        /// Percentage comes from the last publish and whose SubStatus is Successful.
        /// </summary>
        private async Task<FirmwareUpdateStatusMessage> PIC_RadioV1FirmwareUpdateProcess(IDevice device, int modelNumber, IAccountService accountService,
            CancellationToken cancellationToken)
        {
            var result = new FirmwareUpdateStatusMessage();
            // Tracks the stage reached so the general catch can log where the run stopped. It
            // starts at FIRMWARE_UPDATE_NOT_INITIATED and advances before each stage.
            FIRMWARE_UPDATE_STATUS firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_NOT_INITIATED;
            try
            {
                var model = modelNumber;
                var type = LoggerCatalogue.Loggers.First(l => model == l.LoggerPID).FirmwareType;
                // picVersion and radioVersion come from the catalogue entry for
                // device.ModelNumber, so FetchFirmwareInformation must have filled them for a
                // meaningful comparison. These lookups throw for an unknown model, and the general
                // catch turns that into a DOWNLOAD_FAILED result.
                var picVersion = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).LatestPICFirmwareVersion;
                var radioVersion = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).LatestRadioFirmwareVersion;
                // Starts the device's keep-alive and sensor-info operations, where they exist,
                // before any download or flash. The cast to LorraVex.Devices.Device throws
                // InvalidCastException for any other IDevice implementation, which ends in the
                // general catch.
                if (((LorraVex.Devices.Device)device).KeepAliveOperation != null)
                    await ((LorraVex.Devices.Device)device).KeepAliveOperation.StartTask();
                if (((LorraVex.Devices.Device)device).SensorInfoOperation != null)
                    await ((LorraVex.Devices.Device)device).SensorInfoOperation.StartTask();

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOADING_FIRMWARE_BINARY, 35);

                // A null image means no update for that component. The flash blocks below test
                // these variables for null and do not repeat the version comparison.
                byte[] picFirmwareBin = null;
                byte[] radFirmwareBin = null;

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOADING_FIRMWARE_BINARY;
                // A component is fetched only when the device reports a lower version. If neither
                // is lower, both images stay null, both flash blocks are skipped, and the run goes
                // straight to initialisation and reports completion.
                if (device.PICFirmwareVersion < picVersion)
                {
                    // The model number is cast to short for ModelNameFromNumber, and
                    // DownloadFirmware maps the resulting name back to a family key.
                    var downloadPICStatus = await DownloadFirmware(UtilityMethods.ModelNameFromNumber((short)model), "PIC", accountService);
                    // A failed download ends the run before anything is flashed. The failure is
                    // published at 50, and the result copies that 50 through _progressPercentage.
                    if (downloadPICStatus.Item1 != FIRMWARE_UPDATE_STATUS.DOWNLOADED)
                    {
                        PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, downloadPICStatus.Item1.GetDescription(),
                                    downloadPICStatus.Item1, 50);
                        result.FirmwareUpdateStatus = downloadPICStatus.Item1;
                        result.Status = STATUS_CODES.Failed;
                        result.SubStatus = STATUS_CODES.Successful;
                        result.Messege = downloadPICStatus.Item1.GetDescription();
                        result.Percentage = _progressPercentage;
                        firmwareUpdateStatus = result.FirmwareUpdateStatus;
                        return result;
                    }
                    // On success the PIC image is kept and 40 is published, with the DOWNLOADED
                    // status description as text.
                    picFirmwareBin = downloadPICStatus.Item2;
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    downloadPICStatus.Item1.GetDescription(), downloadPICStatus.Item1, 40);
                }

                if (device.RadioFirmwareVersion < radioVersion)
                {
                    // The radio image is fetched after the PIC image. If this download fails, the
                    // PIC image already fetched is never used and nothing is flashed.
                    var downloadRadioStatus = await DownloadFirmware(UtilityMethods.ModelNameFromNumber((short)model), "RADIO", accountService);
                    if (downloadRadioStatus.Item1 != FIRMWARE_UPDATE_STATUS.DOWNLOADED)
                    {
                        PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, downloadRadioStatus.Item1.GetDescription(),
                                    downloadRadioStatus.Item1, 50);
                        result.FirmwareUpdateStatus = downloadRadioStatus.Item1;
                        result.Status = STATUS_CODES.Failed;
                        result.SubStatus = STATUS_CODES.Successful;
                        result.Messege = downloadRadioStatus.Item1.GetDescription();
                        result.Percentage = _progressPercentage;
                        firmwareUpdateStatus = result.FirmwareUpdateStatus;
                        return result;
                    }
                    // On success the radio image is kept and 45 is published.
                    radFirmwareBin = downloadRadioStatus.Item2;
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    downloadRadioStatus.Item1.GetDescription(), downloadRadioStatus.Item1, 45);
                }

                // Cancellation is checked once here, after both downloads and before flashing
                // starts. A cancellation during flashing reaches this method only if the device
                // calls or InitialiseDevice throw OperationCanceledException themselves, because
                // the polling delays take no token.
                if (cancellationToken != null && cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

               

                // When neither component needed a download, progress jumps straight from 35 to
                // this 50.
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.FIRMWARE_UPDATE_IN_PROGRESS, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS, 50);

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS;

                if (picFirmwareBin != null)
                {
                    // Passes the device's current PIC version along with the image. The awaited
                    // call returns the first status; the loop then reads later statuses from
                    // device.FirmwareManager.PicFirmwareProgress.
                    var updatePicStatus = await device.UpdatePICFirmware(picFirmwareBin, cancellationToken,
                                                                device.PICFirmwareVersion);
                    // Polls every two seconds until the status becomes FIRMWARE_UPDATE_COMPLETED,
                    // with no time limit. Each pass publishes the status's integer value times 9
                    // for model 9219 and times 10 otherwise. For example, a value of 6 gives 54 or
                    // 60.
                    while (updatePicStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED)
                    {
                        int multiplier = device.ModelNumber == 9219 ? 9 : 10;
                        // Every progress publish carries the DOWNLOADED status value, with the
                        // device status's description as text. Listeners must therefore read the
                        // flashing stage from the message text.
                        PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                                updatePicStatus.GetDescription(),
                                FIRMWARE_UPDATE_STATUS.DOWNLOADED, (int)updatePicStatus * multiplier);
                        await Task.Delay(2 * 1000);

                        // Failure is tested after the publish and the two-second delay. A failed
                        // status is first shown once as progress, and the failure itself is
                        // published on the next pass.
                        if (updatePicStatus == FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                        {
                            PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_FAILED,
                                FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                            result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                            result.Status = STATUS_CODES.Failed;
                            result.SubStatus = STATUS_CODES.Successful;
                            result.Messege = Definitions.FIRMWARE_UPDATE_FAILED;
                            result.Percentage = _progressPercentage;
                            firmwareUpdateStatus = result.FirmwareUpdateStatus;
                            return result;
                        }

                        updatePicStatus = device.FirmwareManager.PicFirmwareProgress.Status;
                    }
                    
                }
                
                // Published at 85 whether or not a radio image was downloaded.
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.UPDATING_FIRMWARE_RADIO_MODULE, FIRMWARE_UPDATE_STATUS.UPDATING_RADIO_MODULE_FIRMWARE, 85);

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.UPDATING_RADIO_MODULE_FIRMWARE;

                if (radFirmwareBin != null)
                {
                    // Radio flashing follows the same polling pattern as the PIC block but reads
                    // RadFirmwareProgress and multiplies by 5. For example, a status value of 8
                    // publishes 40.
                    var updateRadStatus = await device.UpdateRadioFirmware(radFirmwareBin, cancellationToken,
                                                                            device.RadioFirmwareVersion);
                    while (updateRadStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED)
                    {
                        PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                                updateRadStatus.GetDescription(),
                                FIRMWARE_UPDATE_STATUS.DOWNLOADED, (int)updateRadStatus * 5);
                        await Task.Delay(2 * 1000);

                        if (updateRadStatus == FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                        {
                            PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_FAILED,
                                FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                            result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                            result.Status = STATUS_CODES.Failed;
                            result.SubStatus = STATUS_CODES.Successful;
                            result.Messege = Definitions.FIRMWARE_UPDATE_FAILED;
                            result.Percentage = _progressPercentage;
                            firmwareUpdateStatus = result.FirmwareUpdateStatus;
                            return result;
                        }
                     
                    updateRadStatus = device.FirmwareManager.RadFirmwareProgress.Status;
                 }
                }
                // The stage moves to completed before initialisation, so an exception from
                // InitialiseDevice is logged as failing at the completed stage.
                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful, Definitions.DEVICE_INIT_STARTED,
                    FIRMWARE_UPDATE_STATUS.DEVICE_INIT_STARTED, 95);
                // Initialisation runs between the 95 and 100 publishes. If it throws, the general
                // catch reports DOWNLOAD_FAILED even though flashing finished.
                await InitialiseDevice(device, cancellationToken);
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful,
                    Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, 100);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                result.Status = STATUS_CODES.Successful;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (OperationCanceledException oce)
            {
                // This handler must precede the general one, as C# requires for the more specific
                // type. Cancellations are logged at error level and published with the Canceled
                // status at the last percentage.
                _logger.Error(string.Format("FirmwareManager.PIC_RadioV1FirmwareUpdateProcess cancelled - {0}", oce.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Canceled, Definitions.FIRMWARE_UPDATE_CANCELED,
                    FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                result.Status = STATUS_CODES.Canceled;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (Exception ex)
            {
                // The log names the stage held in firmwareUpdateStatus. Every unexpected
                // exception, whether from the network, a cast, the catalogue or the device, gets
                // the same DOWNLOAD_FAILED status and API-failure message.
                _logger.Error(string.Format("FirmwareManager.PIC_RadioV1FirmwareUpdateProcess failed at {0} - {1}", firmwareUpdateStatus.GetDescription(), ex.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed,
                    Definitions.FIRMWARE_UPDATED_API_FAILED, FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                result.Status = STATUS_CODES.Failed;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATED_API_FAILED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            return result;
        }

        /// <summary>
        /// Updates a RADIO2 device with a freshly downloaded radio image. Unlike the PIC_RADIO1
        /// process, it checks connectivity first and always downloads, whatever the device's
        /// current version. Its polling loop stops on either completion or failure, and the failure
        /// test comes after the loop. Published percentages are the carried-over value, 10, 10,
        /// then the status value times 8, then 95 and 100.
        /// </summary>
        private async Task<FirmwareUpdateStatusMessage> RadioV2FirmwareUpdateProcess(IDevice device, IAccountService accountService,
            CancellationToken cancellationToken)
        {
            var result = new FirmwareUpdateStatusMessage();
            FIRMWARE_UPDATE_STATUS firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_NOT_INITIATED;
            try
            {

                // Being offline is recorded as a cancellation in the result but published with the
                // Failed status. Nothing has been started on the device at this point.
                if (!CrossConnectivity.Current.IsConnected)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_CANCELED,
                        FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                    result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                    result.Status = STATUS_CODES.Canceled;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }

                var model = ((Device)device).ModelNumber;
                var type = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).FirmwareType;
                var radioVersion = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).LatestRadioFirmwareVersion;


                if (((LorraVex.Devices.Device)device).KeepAliveOperation != null)
                    await ((LorraVex.Devices.Device)device).KeepAliveOperation.StartTask();
                if (((LorraVex.Devices.Device)device).SensorInfoOperation != null)
                    await ((LorraVex.Devices.Device)device).SensorInfoOperation.StartTask();

                // Publishes whatever percentage the previous run left, since only a publish
                // changes _progressPercentage. The first run after construction shows 0.
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOADING_FIRMWARE_BINARY, _progressPercentage);

                // No cast is needed here because Device's ModelNumber is already a short.
                var downloadRadioStatus = await DownloadFirmware(UtilityMethods.ModelNameFromNumber(model), "RADIO", accountService);

                if (downloadRadioStatus.Item1 != FIRMWARE_UPDATE_STATUS.DOWNLOADED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, downloadRadioStatus.Item1.GetDescription(),
                                downloadRadioStatus.Item1, _progressPercentage);
                    result.FirmwareUpdateStatus = downloadRadioStatus.Item1;
                    result.Status = STATUS_CODES.Failed;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = downloadRadioStatus.Item1.GetDescription();
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }

                // 10 is published once after the download and again when flashing starts.
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                downloadRadioStatus.Item1.GetDescription(), downloadRadioStatus.Item1, 10);



                if (cancellationToken != null && cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.FIRMWARE_UPDATE_IN_PROGRESS, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS, 10);

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS;
                
                var radioFwBin = downloadRadioStatus.Item2;
                var updateRadStatus = await device.UpdateRadioFirmware(radioFwBin, cancellationToken,
                                                                        device.RadioFirmwareVersion);
                // A status whose integer value is 7 publishes 56. The loop exits on completion or
                // FW_UPGRADATION_FAILED, so a failure is never shown as progress here. Any other
                // status keeps the loop polling every two seconds with no limit.
                while (updateRadStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED &&
                    updateRadStatus != FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                            updateRadStatus.GetDescription(),
                            FIRMWARE_UPDATE_STATUS.DOWNLOADED, (int)updateRadStatus * 8);
                    await Task.Delay(2 * 1000);

                    updateRadStatus = device.FirmwareManager.RadFirmwareProgress.Status;
                }

                // A failure after flashing has started is reported as DOWNLOAD_FAILED, with the
                // FIRMWARE_UPDATE_FAILED text.
                if (updateRadStatus == FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_FAILED,
                        FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                    result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                    result.Status = STATUS_CODES.Failed;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = Definitions.FIRMWARE_UPDATE_FAILED;
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }


                // As in the PIC_RADIO1 process, the stage is set to completed before
                // initialisation.
                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful, Definitions.DEVICE_INIT_STARTED,
                    FIRMWARE_UPDATE_STATUS.DEVICE_INIT_STARTED, 95);
                await InitialiseDevice(device, cancellationToken);
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful,
                    Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, 100);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                result.Status = STATUS_CODES.Successful;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (OperationCanceledException oce)
            {
                _logger.Error(string.Format("FirmwareManager.RadioV2FirmwareUpdateProcess cancelled - {0}", oce.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Canceled, Definitions.FIRMWARE_UPDATE_CANCELED,
                    FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                result.Status = STATUS_CODES.Canceled;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("FirmwareManager.RadioV2FirmwareUpdateProcess failed at {0} - {1}", firmwareUpdateStatus.GetDescription(), ex.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed,
                    Definitions.FIRMWARE_UPDATED_API_FAILED, FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                result.Status = STATUS_CODES.Failed;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATED_API_FAILED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            return result;
        }

        /// <summary>
        /// Runs the same flash, poll and initialise sequence as the downloading RADIO2 process, but
        /// uses fwImage as the image. It skips the connectivity check and does not start the
        /// keep-alive or sensor-info operations. Both download messages are still published, the
        /// second at 10, so listeners see the same sequence as after a real download.
        /// </summary>
        private async Task<FirmwareUpdateStatusMessage> RadioV2FirmwareUpdateProcess(IDevice device, byte[] fwImage, CancellationToken cancellationToken)
        {
            var result = new FirmwareUpdateStatusMessage();
            FIRMWARE_UPDATE_STATUS firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_NOT_INITIATED;
            try
            {
                var model = ((Device)device).ModelNumber;
                var type = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).FirmwareType;
                var radioVersion = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).LatestRadioFirmwareVersion;


                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOADING_FIRMWARE_BINARY, _progressPercentage);

                // No download happens in this overload; this publish only stands in for the
                // DOWNLOADED step of the downloading version.
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                 Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOADED, 10);



                if (cancellationToken != null && cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.FIRMWARE_UPDATE_IN_PROGRESS, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS, 10);

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS;

                // fwImage is not checked, so a null or empty array goes straight to
                // UpdateRadioFirmware.
                var radioFwBin = fwImage;
                var updateRadStatus = await device.UpdateRadioFirmware(radioFwBin, cancellationToken,
                                                                        device.RadioFirmwareVersion);
                while (updateRadStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED &&
                    updateRadStatus != FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                            updateRadStatus.GetDescription(),
                            FIRMWARE_UPDATE_STATUS.DOWNLOADED, (int)updateRadStatus * 8);
                    await Task.Delay(2 * 1000);

                    updateRadStatus = device.FirmwareManager.RadFirmwareProgress.Status;
                }

                if (updateRadStatus == FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_FAILED,
                        FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                    result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                    result.Status = STATUS_CODES.Failed;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = Definitions.FIRMWARE_UPDATE_FAILED;
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }


                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful, Definitions.DEVICE_INIT_STARTED,
                    FIRMWARE_UPDATE_STATUS.DEVICE_INIT_STARTED, 95);
                await InitialiseDevice(device, cancellationToken);
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful,
                    Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, 100);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                result.Status = STATUS_CODES.Successful;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (OperationCanceledException oce)
            {
                _logger.Error(string.Format("FirmwareManager.RadioV2FirmwareUpdateProcess cancelled - {0}", oce.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Canceled, Definitions.FIRMWARE_UPDATE_CANCELED,
                    FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                result.Status = STATUS_CODES.Canceled;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("FirmwareManager.RadioV2FirmwareUpdateProcess failed at {0} - {1}", firmwareUpdateStatus.GetDescription(), ex.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed,
                    Definitions.FIRMWARE_UPDATED_API_FAILED, FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                result.Status = STATUS_CODES.Failed;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATED_API_FAILED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            return result;
        }

        /// <summary>
        /// Updates a RADIO_SECURE device by downloading the RADIO_SECURE image type; otherwise it
        /// follows the RADIO2 steps. The percentages differ: 30 while downloading, 40 afterwards,
        /// 50 when flashing starts, and the status value times 5 during polling. A flashing failure
        /// is published at 90, and the result then copies 90 from _progressPercentage.
        /// </summary>
        private async Task<FirmwareUpdateStatusMessage> RadioSecureFirmwareUpdateProcess(IDevice device, IAccountService accountService,
            CancellationToken cancellationToken)
        {
            var result = new FirmwareUpdateStatusMessage();
            FIRMWARE_UPDATE_STATUS firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_NOT_INITIATED;
            try
            {
                if (!CrossConnectivity.Current.IsConnected)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_CANCELED,
                        FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                    result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                    result.Status = STATUS_CODES.Canceled;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }

                var model = ((Device)device).ModelNumber;
                var type = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).FirmwareType;
                var radioVersion = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).LatestRadioFirmwareVersion;


                if (((LorraVex.Devices.Device)device).KeepAliveOperation != null)
                    await ((LorraVex.Devices.Device)device).KeepAliveOperation.StartTask();
                if (((LorraVex.Devices.Device)device).SensorInfoOperation != null)
                    await ((LorraVex.Devices.Device)device).SensorInfoOperation.StartTask();

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOADING_FIRMWARE_BINARY, 30);

                // The type RADIO_SECURE is sent unchanged, or as RADIO_SECURE_A for a rev-A MX801
                // or MX802.
                var downloadRadioStatus = await DownloadFirmware(UtilityMethods.ModelNameFromNumber(model), "RADIO_SECURE", accountService);
                if (downloadRadioStatus.Item1 != FIRMWARE_UPDATE_STATUS.DOWNLOADED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, downloadRadioStatus.Item1.GetDescription(),
                                downloadRadioStatus.Item1, 50);
                    result.FirmwareUpdateStatus = downloadRadioStatus.Item1;
                    result.Status = STATUS_CODES.Failed;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = downloadRadioStatus.Item1.GetDescription();
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                downloadRadioStatus.Item1.GetDescription(), downloadRadioStatus.Item1, 40);



                if (cancellationToken != null && cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.FIRMWARE_UPDATE_IN_PROGRESS, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS, 50);

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS;

                var radioFwBin = downloadRadioStatus.Item2;
                var updateRadStatus = await device.UpdateRadioFirmware(radioFwBin, cancellationToken,
                                                                        device.RadioFirmwareVersion);
                // A status value of 12 publishes 60. Polling ends on completion or failure.
                while (updateRadStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED &&
                    updateRadStatus != FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                            updateRadStatus.GetDescription(),
                            FIRMWARE_UPDATE_STATUS.DOWNLOADED, (int)updateRadStatus * 5);
                    await Task.Delay(2 * 1000);

                    updateRadStatus = device.FirmwareManager.RadFirmwareProgress.Status;
                }

                if (updateRadStatus == FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_FAILED,
                        FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, 90);
                    result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                    result.Status = STATUS_CODES.Failed;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = Definitions.FIRMWARE_UPDATE_FAILED;
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }


                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful, Definitions.DEVICE_INIT_STARTED,
                    FIRMWARE_UPDATE_STATUS.DEVICE_INIT_STARTED, 95);
                await InitialiseDevice(device, cancellationToken);
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful,
                    Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, 100);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                result.Status = STATUS_CODES.Successful;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (OperationCanceledException oce)
            {
                _logger.Error(string.Format("FirmwareManager.RadioSecureFirmwareUpdateProcess cancelled - {0}", oce.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Canceled, Definitions.FIRMWARE_UPDATE_CANCELED,
                    FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                result.Status = STATUS_CODES.Canceled;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("FirmwareManager.RadioSecureFirmwareUpdateProcess failed at {0} - {1}", firmwareUpdateStatus.GetDescription(), ex.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed,
                    Definitions.FIRMWARE_UPDATED_API_FAILED, FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                result.Status = STATUS_CODES.Failed;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATED_API_FAILED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            return result;
        }

        /// <summary>
        /// Flashes a RADIO_SECURE image supplied by the caller. It starts the keep-alive and
        /// sensor-info operations but skips the connectivity check and any download. In place of
        /// the download steps it publishes DOWNLOAD_SUCCESS at 30 and DOWNLOADED at 40. The rest
        /// matches the downloading version, including the 90 failure percentage.
        /// </summary>
        private async Task<FirmwareUpdateStatusMessage> RadioSecureFirmwareUpdateProcess(IDevice device, byte[] fwImage, CancellationToken cancellationToken)
        {
            var result = new FirmwareUpdateStatusMessage();
            FIRMWARE_UPDATE_STATUS firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_NOT_INITIATED;
            try
            {
                var model = ((Device)device).ModelNumber;
                var type = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).FirmwareType;
                var radioVersion = LoggerCatalogue.Loggers.First(l => device.ModelNumber == l.LoggerPID).LatestRadioFirmwareVersion;


                if (((LorraVex.Devices.Device)device).KeepAliveOperation != null)
                    await ((LorraVex.Devices.Device)device).KeepAliveOperation.StartTask();
                if (((LorraVex.Devices.Device)device).SensorInfoOperation != null)
                    await ((LorraVex.Devices.Device)device).SensorInfoOperation.StartTask();

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOAD_SUCCESS, 30);


                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                     Definitions.DOWNLOADING_FIRMWARE_BINARY, FIRMWARE_UPDATE_STATUS.DOWNLOADED, 40);

                if (cancellationToken != null && cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

                PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                    Definitions.FIRMWARE_UPDATE_IN_PROGRESS, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS, 50);

                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS;

                var radioFwBin = fwImage;
                var updateRadStatus = await device.UpdateRadioFirmware(radioFwBin, cancellationToken,
                                                                        device.RadioFirmwareVersion);
                while (updateRadStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED &&
                    updateRadStatus != FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Inprogress,
                            updateRadStatus.GetDescription(),
                            FIRMWARE_UPDATE_STATUS.DOWNLOADED, (int)updateRadStatus * 5);
                    await Task.Delay(2 * 1000);

                    updateRadStatus = device.FirmwareManager.RadFirmwareProgress.Status;
                }

                if (updateRadStatus == FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED)
                {
                    PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed, Definitions.FIRMWARE_UPDATE_FAILED,
                        FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, 90);
                    result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                    result.Status = STATUS_CODES.Failed;
                    result.SubStatus = STATUS_CODES.Successful;
                    result.Messege = Definitions.FIRMWARE_UPDATE_FAILED;
                    result.Percentage = _progressPercentage;
                    firmwareUpdateStatus = result.FirmwareUpdateStatus;
                    return result;
                }


                firmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful, Definitions.DEVICE_INIT_STARTED,
                    FIRMWARE_UPDATE_STATUS.DEVICE_INIT_STARTED, 95);
                await InitialiseDevice(device, cancellationToken);
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Successful,
                    Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED, FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, 100);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED;
                result.Status = STATUS_CODES.Successful;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (OperationCanceledException oce)
            {
                _logger.Error(string.Format("FirmwareManager.RadioSecureFirmwareUpdateProcess cancelled - {0}", oce.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Canceled, Definitions.FIRMWARE_UPDATE_CANCELED,
                    FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_CANCELED;
                result.Status = STATUS_CODES.Canceled;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATE_CANCELED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("FirmwareManager.RadioSecureFirmwareUpdateProcess failed at {0} - {1}", firmwareUpdateStatus.GetDescription(), ex.ToString()));
                PublishFirmewareUpdateMessage(device, STATUS_CODES.Failed,
                    Definitions.FIRMWARE_UPDATED_API_FAILED, FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED, _progressPercentage);
                result.FirmwareUpdateStatus = FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED;
                result.Status = STATUS_CODES.Failed;
                result.SubStatus = STATUS_CODES.Successful;
                result.Messege = Definitions.FIRMWARE_UPDATED_API_FAILED;
                result.Percentage = _progressPercentage;
                firmwareUpdateStatus = result.FirmwareUpdateStatus;
            }
            return result;
        }

        /// <summary>
        /// Publishes one progress update and stores its percentage in _progressPercentage, which
        /// the update processes later copy into their results. SubStatus is Successful when the
        /// device is connected, or when the phone has no connectivity and the status is
        /// DOWNLOAD_FAILED; otherwise it is Failed. The device must be a Device instance for the
        /// IsConnected cast.
        /// </summary>
        internal void PublishFirmewareUpdateMessage(IDevice device, STATUS_CODES status, string message, FIRMWARE_UPDATE_STATUS firmwareUpdateStatus, float percentage)
        {
            _progressPercentage = percentage;
            STATUS_CODES subStatus = STATUS_CODES.Failed;

            // Example: with the device disconnected and the phone offline, status DOWNLOAD_FAILED
            // gives Successful, while any other status gives Failed.
            if (((Device)device).IsConnected)
                subStatus = STATUS_CODES.Successful;
            else if(!CrossConnectivity.Current.IsConnected && firmwareUpdateStatus == FIRMWARE_UPDATE_STATUS.DOWNLOAD_FAILED)
            {
                subStatus = STATUS_CODES.Successful;
            }

            // Overwrites the fields of the single shared message in place, then publishes that
            // same object.
            _firmwareUpdateMessage.FirmwareUpdateStatus = firmwareUpdateStatus;
            _firmwareUpdateMessage.Status = status;
            _firmwareUpdateMessage.SubStatus = subStatus;
            _firmwareUpdateMessage.Messege = message;
            _firmwareUpdateMessage.Percentage = _progressPercentage;
            Messenger.Current.Publish(_firmwareUpdateMessage);

        }

        /// <summary>
        /// Downloads the SENSOR image for the device's model and returns only the bytes, dropping
        /// the status. The result is null when offline, an empty array after an exception, and the
        /// response body after a non-200 answer, so callers must check the bytes themselves. The
        /// Device cast sits outside any try, so another IDevice type throws to the caller.
        /// </summary>
        public async Task<byte[]> DownloadSensorFirmware(IDevice device, IAccountService accountService)
        {
            short modelNumber = ((Device)device).ModelNumber;
            string modelName = UtilityMethods.ModelNameFromNumber(modelNumber);
            Tuple<FIRMWARE_UPDATE_STATUS, byte[]> result = await DownloadFirmware(modelName, "SENSOR", accountService);


            return result.Item2;
        }

        /// <summary>
        /// Returns the catalogue's latest radio version for the device's model. It returns 0 for
        /// gateways and for models not in the catalogue, since FirstOrDefault does not throw. A 0
        /// result therefore also means no known version.
        /// </summary>
        public ushort GetNewRadioFirmwareVersion(IDevice device)
        {
            if (device.IsGateway) return 0;
            var logger = LoggerCatalogue.Loggers.FirstOrDefault(l => l.LoggerPID == device.ModelNumber);
            if (logger != null)
                return logger.LatestRadioFirmwareVersion;
            else
                return 0;
            
        }

        /// <summary>
        /// Works like the radio lookup but returns the PIC version, with the same 0 results for
        /// gateways and unknown models.
        /// </summary>
        public ushort GetNewPicFirmwareVersion(IDevice device)
        {
            if (device.IsGateway) return 0;
            var logger = LoggerCatalogue.Loggers.FirstOrDefault(l => l.LoggerPID == device.ModelNumber);
            if (logger != null)
                return logger.LatestPICFirmwareVersion;
            else
                return 0;
        }
    }
}
