using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Cloud
{
    /// <summary>
    /// Uploads a readout file to the cloud.
    /// </summary>
    public interface IUploadService
    {
        Task<CloudResult> UploadHOBOData(string fileName, byte[] readOutData, string username, string password, CancellationToken cancellationToken, List<EventInfo> eventInfoList = null, List<TripInfo> tripInfoList = null);
    }
}
