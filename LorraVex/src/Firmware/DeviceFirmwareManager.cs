using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Common;
using LorraVex.Devices.Metadata;
using LorraVex.Firmware;
using LorraVex.Firmware.Operations;

namespace LorraVex.Firmware
{
    /// <summary>
    /// Where one firmware image of a device stands while it is written.
    /// </summary>
    public class FirmwareProgress
    {
        public FIRMWARE_UPDATE_STATUS Status { get; internal set; } = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_NOT_INITIATED;
        public float Percentage { get; internal set; }
        public string Message { get; internal set; }
    }

    /// <summary>
    /// Writes firmware images to one device in the background and keeps their progress, which the
    /// firmware manager polls until the update completes (FIRMWARE_UPDATE_COMPLETED) or fails
    /// (FW_UPGRADATION_FAILED).
    /// </summary>
    public class DeviceFirmwareManager
    {
        private readonly Devices.IDevice _device;

        public FirmwareProgress PicFirmwareProgress { get; } = new FirmwareProgress();
        public FirmwareProgress RadFirmwareProgress { get; } = new FirmwareProgress();

        public DeviceFirmwareManager(Devices.IDevice device)
        {
            _device = device;
        }

        internal Task<FIRMWARE_UPDATE_STATUS> UpdatePIC(byte[] firmware, CancellationToken token)
            => Start(PicFirmwareProgress, token, publish => PICUpdateOperation.Instance.UpdatePIC(_device, firmware, publish));

        /// <summary>
        /// Loggers of the PIC_RADIO1 firmware type take the first radio loader; the others the
        /// second.
        /// </summary>
        internal Task<FIRMWARE_UPDATE_STATUS> UpdateRadio(byte[] firmware, CancellationToken token)
        {
            var type = LoggerCatalogue.Loggers.FirstOrDefault(l => l.LoggerPID == _device.ModelNumber)?.FirmwareType;
            if (type == "PIC_RADIO1")
                return Start(RadFirmwareProgress, token, publish => RadioV1UpdateOperation.Instance.UpdateRADIO(_device, firmware, publish));
            return Start(RadFirmwareProgress, token, publish => RadioV2UpdateOperation.Instance.UpdateRADIO(_device, firmware, publish));
        }

        private static Task<FIRMWARE_UPDATE_STATUS> Start(FirmwareProgress progress, CancellationToken token,
            Func<Action<Devices.IDevice, STATUS_CODES, string, FIRMWARE_UPDATE_STATUS, float>, Task<FIRMWARE_UPDATE_STATUS>> update)
        {
            token.ThrowIfCancellationRequested();
            progress.Status = FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS;
            progress.Percentage = 0;
            Task.Run(async () =>
            {
                FIRMWARE_UPDATE_STATUS result;
                try
                {
                    result = await update((device, status, message, updateStatus, percentage) =>
                    {
                        progress.Message = message;
                        progress.Percentage = percentage;
                        if (updateStatus != FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED)
                            progress.Status = updateStatus;
                    });
                }
                catch (Exception)
                {
                    result = FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED;
                }
                // The logger loader ends with COMPLETED_PIC, a radio loader with
                // FIRMWARE_UPDATED_DEVICE_DISCONNETED once the logger restarts on the new image;
                // any other end is a failed update for the poller.
                bool completed = result == FIRMWARE_UPDATE_STATUS.COMPLETED_PIC || result == FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATED_DEVICE_DISCONNETED;
                progress.Status = completed ? FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED : FIRMWARE_UPDATE_STATUS.FW_UPGRADATION_FAILED;
            });
            return Task.FromResult(progress.Status);
        }
    }
}

namespace LorraVex.Devices
{
    public partial interface IDevice
    {
        DeviceFirmwareManager FirmwareManager { get; }
        Task<FIRMWARE_UPDATE_STATUS> UpdatePICFirmware(byte[] firmware, CancellationToken token, ushort currentVersion);
        Task<FIRMWARE_UPDATE_STATUS> UpdateRadioFirmware(byte[] firmware, CancellationToken token, ushort currentVersion);
    }

    public partial class Device
    {
        private DeviceFirmwareManager _firmwareManager;

        public DeviceFirmwareManager FirmwareManager => _firmwareManager ?? (_firmwareManager = new DeviceFirmwareManager(this));

        /// <summary>
        /// Starts writing the logger (PIC) firmware; the returned status is the first step, and
        /// FirmwareManager.PicFirmwareProgress follows the rest.
        /// </summary>
        public Task<FIRMWARE_UPDATE_STATUS> UpdatePICFirmware(byte[] firmware, CancellationToken token, ushort currentVersion)
            => FirmwareManager.UpdatePIC(firmware, token);

        /// <summary>
        /// Starts writing the radio firmware; FirmwareManager.RadFirmwareProgress follows it.
        /// </summary>
        public Task<FIRMWARE_UPDATE_STATUS> UpdateRadioFirmware(byte[] firmware, CancellationToken token, ushort currentVersion)
            => FirmwareManager.UpdateRadio(firmware, token);

        /// <summary>
        /// Downloads this model's latest firmware from the account's cloud and writes it.
        /// </summary>
        public Task UpdateFirmware(int modelNumber, CancellationToken token)
            => NorsaFen.Current.GetInstance<IFirmwareManager>().UpdateFirmWare(this, modelNumber, NorsaFen.Current.CloudManager.HOBOlink, token);
    }
}
