using System.ComponentModel;
using System.Reflection;

namespace LorraVex.Firmware
{
    /// <summary>
    /// Steps and outcomes of a firmware download and update. The firmware manager shows a step that
    /// a loader reports while it writes as (int)step times 5 to 10 per cent, so those steps come
    /// first, up to 9.
    /// </summary>
    public enum FIRMWARE_UPDATE_STATUS
    {
        [Description("Firmware update not started")]
        FIRMWARE_UPDATE_NOT_INITIATED,
        [Description("Firmware update in progress")]
        FIRMWARE_UPDATE_IN_PROGRESS,
        [Description("Starting the logger firmware update")]
        INITIATING_PIC_UPDATE,
        [Description("Starting the boot loader")]
        BOOTLOAD,
        [Description("Updating the logger firmware")]
        UPDATING_PIC,
        [Description("Logger firmware updated")]
        COMPLETED_PIC,
        [Description("Starting the radio firmware update")]
        INITIATING_RADIO_UPDATE,
        [Description("Updating the radio firmware")]
        UPDATING_RADIO,
        [Description("Firmware update failed")]
        FIRMWARE_UPDATE_FAILED,
        [Description("Firmware update failed")]
        FW_UPGRADATION_FAILED,
        [Description("Updating the radio module firmware")]
        UPDATING_RADIO_MODULE_FIRMWARE,
        [Description("Firmware update completed")]
        FIRMWARE_UPDATE_COMPLETED,
        [Description("Firmware updated; the logger disconnected")]
        FIRMWARE_UPDATED_DEVICE_DISCONNETED,
        [Description("The logger disconnected")]
        DEVICE_DISCONNETED,
        [Description("Firmware update canceled")]
        FIRMWARE_UPDATE_CANCELED,
        [Description("No internet connection")]
        INTERNET_NOT_AVAILABLE,
        [Description("Downloading firmware")]
        DOWNLOADING_FIRMWARE_BINARY,
        [Description("Firmware downloaded")]
        DOWNLOADED,
        [Description("Firmware downloaded")]
        DOWNLOAD_SUCCESS,
        [Description("Firmware download failed")]
        DOWNLOAD_FAILED,
        [Description("Firmware image not found")]
        FIRMWARE_IMAGE_NOT_FOUND,
        [Description("Preparing the logger")]
        DEVICE_INIT_STARTED
    }

    public static class FirmwareUpdateStatusExtensions
    {
        /// <summary>
        /// The text shown to the user for a firmware update step.
        /// </summary>
        public static string GetDescription(this FIRMWARE_UPDATE_STATUS status)
        {
            var field = typeof(FIRMWARE_UPDATE_STATUS).GetField(status.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? status.ToString();
        }
    }
}
