using System.Threading;
using System.Threading.Tasks;
using LorraVex.Cloud.Services;
using LorraVex.Devices;

namespace LorraVex.Firmware
{
    /// <summary>
    /// Knows the latest firmware versions of the cloud, fetches firmware images and updates
    /// devices with them.
    /// </summary>
    public interface IFirmwareManager
    {
        Task FetchFirmwareInformation(IAccountService accountService);
        bool IsNewFirmwareAvailable(IDevice device);
        bool IsNewSensorFirmwareAvailable(IDevice device);
        Task UpdateFirmWare(IDevice device, int modelNumber, IAccountService accountService, CancellationToken cancellationToken);
        Task UpdateFirmWare(IDevice device, int modelNumber, byte[] fwImage, CancellationToken cancellationToken);
        Task<byte[]> DownloadSensorFirmware(IDevice device, IAccountService accountService);
        ushort GetNewRadioFirmwareVersion(IDevice device);
        ushort GetNewPicFirmwareVersion(IDevice device);
    }
}
