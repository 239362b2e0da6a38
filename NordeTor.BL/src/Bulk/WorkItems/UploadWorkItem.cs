/*
 * Queued work item that sends one block of logger data to the cloud through IUploadService and
 * turns each outcome into either a result or a typed exception for the bulk queue. The data is
 * either bytes given at construction or, if none were given, the contents of the stored path, read
 * through the file service at run time. RunAsync checks cancellation, network access and the
 * Wi-Fi-only setting, then awaits the optional pre-upload callback and the upload. The optional
 * post-upload callback runs after success, bad credentials or a network error. Abort cancels the
 * token source whose token RunAsync checks and hands to the upload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using NordeTor.BL.Bulk.Exceptions;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using LorraVex;
using LorraVex.Bulk;
using LorraVex.Cloud;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using LorraVex.Utilities;

namespace NordeTor.BL.Bulk.WorkItems
{
    public class UploadWorkItem : BaseWorkItem
    {
        /// <summary>
        /// Set only by the byte-array constructor and stays 0 for file-based items. It is exposed
        /// as UploadEntityId and passed to the post-upload callback.
        /// </summary>
        long _uploadWorkitemId;
        private readonly string _filePath;
        private readonly string _username;
        private readonly string _password;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;
        private readonly IUploadService _uploadService;
        private readonly string uploadWorkItemId;
        private readonly IAppSettings _appSettings;
        private readonly ILocationService _locationService;
        /// <summary>
        /// Optional event and trip lists forwarded to UploadHOBOData. They stay null for file-based
        /// items.
        /// </summary>
        private List<EventInfo> _eventInfoList = null;
        private List<TripInfo> _tripInfoList = null;
        /// <summary>
        /// Read only when hoboData is null at run time. The byte-array constructor does not set it.
        /// </summary>
        public IFileService _fileService { get; set; }
        public long ReadoutStartTime { get; }
        /// <summary>
        /// Payload to upload. If it is null when RunAsync starts, it is filled from _filePath and
        /// kept, so a later run reuses the bytes already read.
        /// </summary>
        public byte[] hoboData = null;
        private string _fileName;
        private readonly UploadType _uploadType;
        private readonly ICloudManager _cloudManager;
        /// <summary>
        /// Awaited with the payload just before the upload. If it throws a type that RunAsync does
        /// not rethrow, the error is logged, nothing is uploaded and null is returned.
        /// </summary>
        private readonly Func<IWorkItem, byte[], Task> _preUploadBlock;
        /// <summary>
        /// Awaited after success, bad credentials or a network error, with the response, id and
        /// upload type. It runs before RunAsync returns or throws.
        /// </summary>
        private readonly Func<IWorkItem, byte[], CloudResult, long, UploadType, Task> _postUploadBlock;
        private readonly long _readoutTime;

        /// <summary>
        /// Rebuilds a file-based item from the Parameters that GetSerializedObject writes, plus the
        /// FileService, AppSettings and LocationService entries, which the caller must add. A
        /// missing key throws, and the as-casts yield null for values of the wrong type.
        /// </summary>
        public UploadWorkItem(Dictionary<string, object> info)
            :this(info["FilePath"] as string,
                 info["Username"] as string,
                 info["Password"] as string,
                 Convert.ToInt64(info["ReadoutStartTime"]),
                 info["FileService"] as IFileService,
                 info["AppSettings"] as IAppSettings,
                 info["LocationService"] as ILocationService
                 )
        {

        }

        /// <summary>
        /// The name is the last part of the path, so "a/b/x.hobo" gives "x.hobo". No callbacks, id
        /// or type are set here, so UploadType is Configuration (0). The upload and cloud services
        /// come from the NorsaFen container.
        /// </summary>
        public UploadWorkItem(string filePath, string username, string password, long readoutStartTime, IFileService fileService, IAppSettings appSettings, ILocationService locationService)
        {
            Name = Path.GetFileName(filePath);
            _filePath = filePath;
            _username = username;
            _password = password;
            ReadoutStartTime = readoutStartTime;
            _cancellationTokenSource = new CancellationTokenSource();
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _uploadService = NorsaFen.Current.GetInstance<IUploadService>();
            _appSettings = appSettings;
            _fileService = fileService;
            _cloudManager = NorsaFen.Current.GetInstance<ICloudManager>();
        }
        /// <summary>
        /// In-memory item that takes the payload and name directly. _filePath is empty, so log
        /// lines and exception messages for this item carry an empty path.
        /// </summary>
        public UploadWorkItem(byte[] data, string fileName, string username, string password, IAppSettings appSettings, IUploadService uploadService,
            long uploadWorkItemId, UploadType uploadType, List<EventInfo> eventInfoList = null, List<TripInfo> tripInfoList = null,
            Func<IWorkItem,byte[],Task> preUploadBlock = null, Func<IWorkItem,byte[],CloudResult,long,UploadType,Task> postUploadBlock = null
            )
        {
            hoboData = data;
            Name = fileName;
            _filePath = string.Empty;
            _username = username;
            _password = password;
            _cancellationTokenSource = new CancellationTokenSource();
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _uploadService = uploadService;
            _uploadWorkitemId = uploadWorkItemId;
            _appSettings = appSettings;
            _eventInfoList = eventInfoList;
            _tripInfoList = tripInfoList;
            _uploadType = uploadType;
            _preUploadBlock = preUploadBlock;
            _postUploadBlock = postUploadBlock;
        }

        public long UploadEntityId
        {
            get { return _uploadWorkitemId; }
        }

        public UploadType UploadType { get => _uploadType; }

        /// <summary>
        /// Every response is stored in Result. Success returns the CloudResult, and the handled
        /// failure statuses throw. Any other status, or any exception type not rethrown below, ends
        /// with null.
        /// </summary>
        public override async Task<object> RunAsync(object args)
        {
            try
            {
                CancellationToken cancellationToken = _cancellationTokenSource.Token;
                // Stops before any file read if Abort already ran.
                cancellationToken.ThrowIfCancellationRequested();

                _logger.Information($"Reading data from file to upload: {_filePath}");
                if (hoboData == null)
                {
                    hoboData = _fileService.ReadFile(_filePath);

                    // check if cancellation is in process then ignore else throw exception for failure
                    if (hoboData == null)
                    {
                        // A null read during an abort surfaces as cancellation, not as a read
                        // failure.
                        cancellationToken.ThrowIfCancellationRequested();

                        throw new FileReadFailedException(_filePath);
                    }
                }

                var networkService = NorsaFen.Current.GetInstance<INetworkService>();
                if(!networkService.HasNetworkAccess())
                    throw new NetworkFailedException(_filePath);

                // With Wi-Fi only enabled, a cellular-only connection stops the upload before any
                // data is sent.
                if(_appSettings.IsWifiOnlySettingEnabled && networkService.IsCellularOnly())
                {
                    throw new NetworkTypeMismatchException(_filePath);
                }
                if(_preUploadBlock!=null) await _preUploadBlock(this,hoboData);

                // The token lets Abort cancel the transfer itself.
                CloudResult uploadResponse = await _uploadService.UploadHOBOData(Name, hoboData, _username, _password, cancellationToken, _eventInfoList,_tripInfoList);

                Result = uploadResponse;
                _logger.Information($"File Upload Result For File {_filePath} : {uploadResponse.Result}");
                
                // Only Success, InvalidUsernamePassword and NetworkError are handled. Any other
                // status skips the callback and falls through to return null.
                if (uploadResponse.Result == CloudConnectionStatus.Success)
                {
                    if (_postUploadBlock != null) await _postUploadBlock(this, hoboData, uploadResponse, _uploadWorkitemId, _uploadType);
                    
                    return uploadResponse;
                }
                else if (uploadResponse.Result == CloudConnectionStatus.InvalidUsernamePassword)
                {
                    // The callback sees the rejected response before the exception leaves
                    // RunAsync.
                    if (_postUploadBlock != null) await _postUploadBlock(this, hoboData, uploadResponse, _uploadWorkitemId, _uploadType);
                    
                    throw new UploadFailedException(_filePath);
                }
                else if (uploadResponse.Result == CloudConnectionStatus.NetworkError)
                {
                    if (_postUploadBlock != null) await _postUploadBlock(this, hoboData, uploadResponse, _uploadWorkitemId, _uploadType);
                    
                    throw new NetworkFailedException(_filePath);
                }
            }
            catch (UploadFailedException)
            {
                throw;
            }
            // Network failures reach the queue, whose internet failure policy retries the upload.
            catch (NetworkFailedException)
            {
                throw;
            }
            catch (NetworkTypeMismatchException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (ServerErrorException)
            {
                throw;
            }
            catch (FileReadFailedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Other errors are logged, and RunAsync returns null instead of throwing.
                ApplicationLogger._LogError(ex.ToString());
            }

            return null;
        }
        public override void TakeDown()
        {
        }

        /// <summary>
        /// Runs the base abort first, then cancels the token that RunAsync checks and passes to the
        /// upload.
        /// </summary>
        public override void Abort()
        {
            base.Abort();

            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Writes only the path, credentials and readout start time, which are the four values the
        /// dictionary constructor reads back. The payload, callbacks, id and upload type are not
        /// written.
        /// </summary>
        public override Dictionary<string, object> GetSerializedObject()
        {
            try
            {
                var parameters = new Dictionary<string, object> {
                    ["FilePath"] = _filePath,
                    ["Username"] = _username,
                    ["Password"] = _password,
                    ["ReadoutStartTime"] = ReadoutStartTime,
                };

                // Type names the item class, and Parameters feeds the dictionary constructor.
                var info = new Dictionary<string, object>
                    {
                        ["Type"] = "UploadWorkItem",
                        ["Parameters"] = parameters,
                        ["FailurePolicies"] = SerializeFailurePolicies()
                    };

                return info;
            }
            catch (Exception e)
            {
                // On failure the error is logged and null is returned instead of a dictionary.
                _logger.Error(e.ToString());
            }

            return null;
        }
    }
}
