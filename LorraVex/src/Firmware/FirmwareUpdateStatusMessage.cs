/*
 * Carries the progress of a firmware update: firmware type, overall and sub status, a text message
 * and a completion percentage.
 */
using LorraVex.Common;

namespace LorraVex.Firmware
{
    public class FirmwareUpdateStatusMessage : LorraVexMessege
    {
        public string FirmwareType { get; set; }
        public FIRMWARE_UPDATE_STATUS FirmwareUpdateStatus { get; set; }
        public STATUS_CODES SubStatus { get; set; }
        public string Messege { get; set; }
        public float Percentage { get; set; }
    }
}
