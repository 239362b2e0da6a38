using NordeTor.BL.Interfaces;
using NordeTor.UI.Services.ReadoutUploadFileService;

namespace NordeTor.UI.Utilities
{
    /// <summary>Uploads of read-out files: the queue the settings and its status popup show.</summary>
    public partial class UploadReadoutService
    {
        public UploadReadoutService(IUploadReadoutQueueService queueService)
        {
            ReadoutUploadFileService = new ReadoutUploadFileQueue(queueService);
        }

        public ReadoutUploadFileQueue ReadoutUploadFileService { get; }
    }
}
