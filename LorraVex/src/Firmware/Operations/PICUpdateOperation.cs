/*
 * Updates the firmware of a device's PIC controller through a fixed sequence of device commands.
 * It pads the image with 0xFF to a multiple of 20 bytes and takes its CRC16. It then sends a write
 * command, a bootload, a query, the image in program chunks of up to 1,000 bytes, a
 * program-complete, a CRC verify, a reset and a clear-read. When a step fails, the method
 * publishes FIRMWARE_UPDATE_FAILED through the publishStatus callback and returns it. When the
 * link has dropped between steps, it returns DEVICE_DISCONNETED. One shared instance, built on
 * first use of Instance, holds the logger and platform info taken from the NorsaFen service
 * locator.
 */
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Devices;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Utilities;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Firmware.Operations
{
    /// <summary>
    /// PICUpdateOperation
    /// </summary>
    public class PICUpdateOperation : Operation
    {

        #region FIELDS
        /// <summary>
        /// PIC_FW_WRITE_SIZE
        /// </summary>
        private static readonly int PIC_FW_WRITE_SIZE = 20;

        /// <summary>
        /// PIC_WRITE_CHUNK_SIZE
        /// </summary>
        private static readonly int PIC_WRITE_CHUNK_SIZE = 1000;

        /// <summary>
        /// instance
        /// </summary>
        private static PICUpdateOperation instance;

        /// <summary>
        /// _logger
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// _platformInfo
        /// </summary>
        private readonly IPlatformInfo _platformInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="PICUpdateOperation"/> class.
        /// </summary>
        private PICUpdateOperation()
        {
            // Both dependencies are resolved once, when the single instance is first created, so
            // the instance keeps whatever the locator returned at that moment.
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _platformInfo = NorsaFen.Current.GetInstance<IPlatformInfo>();
        }
        #endregion FIELDS

        #region PROPERTIES
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static PICUpdateOperation Instance
        {
            get
            {
                // Lazy creation: the first read of Instance builds the object and every later read
                // returns the same one.
                if (instance == null)
                {
                    instance = new PICUpdateOperation();
                }
                return instance;
            }
        }
        #endregion PROPERTIES

        /// <summary>
        /// Updates the pic.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="PIC_Firmware">The pic firmware.</param>
        /// <param name="publishStatus">The publish status.</param>
        /// <returns></returns>
        /// <exception cref="Common.APIExceptions.FIRMWARE_NOT_FOUND_EXCEPTION"></exception>
        public async Task<FIRMWARE_UPDATE_STATUS> UpdatePIC(IDevice device, byte[] PIC_Firmware, Action<IDevice, STATUS_CODES, string, FIRMWARE_UPDATE_STATUS, float> publishStatus)
        {

            // The try covers the whole sequence, including the null check, so any exception thrown
            // here reaches the caller only as a FIRMWARE_UPDATE_FAILED result.
            try
            {

                // Progress is reported on a 0 to 100 scale, and only the chunk upload advances
                // completedPercentage.
                float availablePercentageSlab = 100;
                float completedPercentage = 0;


                // A null image throws inside the try; the catch below logs it and returns
                // FIRMWARE_UPDATE_FAILED, so the caller never sees the exception itself.
                if (PIC_Firmware == null)
                {
                    throw new Common.APIExceptions.FIRMWARE_NOT_FOUND_EXCEPTION((int)Common.APIExceptions.FIRMWARE_NOT_FOUND_EXCEPTION.ERRORS.NO_FIRMWARE_FILE, "PIC update operation : PIC firmware null");
                }



                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "PIC Update Started", FIRMWARE_UPDATE_STATUS.INITIATING_PIC_UPDATE, 0);



                //Get CRC of Firmware
                // Ensure that firmware upgrade data is an even multiple of 20 bytes. 
                uint filler = 0xFF;
                // Pads with 0xFF up to the next multiple of 20. Example: 2,513 bytes leaves a
                // remainder of 13, so 7 filler bytes are appended, giving 2,520.
                int diff = PIC_Firmware.Length % PIC_FW_WRITE_SIZE;
                if (diff != 0)
                {
                    diff = PIC_FW_WRITE_SIZE - diff;
                    byte[] fillerArray = new byte[diff];

                    for (int j = 0; j < diff; j++)
                        fillerArray[j] = (byte)filler;

                    // From here on, PIC_Firmware refers to the padded copy, so the CRC, the chunk
                    // count and every chunk all cover the padding too.
                    PIC_Firmware = PIC_Firmware.Concat(fillerArray).ToArray();

                }

                // The CRC is taken over the padded image before any sending, and it is handed to
                // the verify command near the end.
                ushort firmwareCRC = UtilityMethods.ComputeCRC16(PIC_Firmware);

                //WRITE
                CommandWRITE commandWRITE = new CommandWRITE(_logger, 0, new byte[] { 70, 87, 85, 80 });
                // ExecuteCommand is reached through a cast to Device, so any IDevice that is not a
                // Device fails here with an InvalidCastException, which the catch turns into
                // FIRMWARE_UPDATE_FAILED.
                CommandResponse commandResponse = await ((Device)device).ExecuteCommand(commandWRITE, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "Error starting the firmware update", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "Initialising PIC update", FIRMWARE_UPDATE_STATUS.UPDATING_PIC, 0);

                // This disconnection check is repeated after each later step, so a dropped link
                // stops the sequence with DEVICE_DISCONNETED rather than a failure status.
                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;


                //BOOTLOAD
                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "BOOTLOADING Device for PIC update", FIRMWARE_UPDATE_STATUS.BOOTLOAD, 0);
                // Puts the device into bootload mode before the query and programming commands
                // that follow.
                CommandBOOTLOAD commandBOOTLOAD = new CommandBOOTLOAD(_logger, false);
                commandResponse = await ((Device)device).ExecuteCommand(commandBOOTLOAD, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "Bootload failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;


                // Waits a fixed two seconds after bootload before the device is queried.
                await Task.Delay(2000);



                //PDFUQUERYDEVICE
                CommandPDFUQUERYDEVICE commandPDFUQUERYDEVICE = new CommandPDFUQUERYDEVICE(_logger);
                // The query has to succeed before any image bytes are sent.
                commandResponse = await ((Device)device).ExecuteCommand(commandPDFUQUERYDEVICE, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "Query Device Failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;



                //PDFUPROGDEV
                int iDataPos = 0;
                int iWriteCount = 0;
                long iLength = PIC_WRITE_CHUNK_SIZE;
                long iEndPos = PIC_Firmware.Length;
                // Rounds up to whole chunks. Example: 2,520 bytes gives 2 full chunks plus a
                // remainder of 520, so 3 writes.
                int numberOfWrites = (int)((iEndPos / PIC_WRITE_CHUNK_SIZE) + ((iEndPos % PIC_WRITE_CHUNK_SIZE) == 0 ? 0 : 1));
                // With 3 writes, each completed chunk adds about 33.3 to the reported percentage.
                float percentagePerWrite = availablePercentageSlab / numberOfWrites;

                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "Uploading PIC image to the logger", FIRMWARE_UPDATE_STATUS.UPDATING_PIC, 0);
                _logger.Debug($"PICUpdateOperation.UpdateRadio : Starting PIC update with firmware image size {iEndPos}");

                CommandPDFUPROGDEV commandPDFUPROGDEV = new CommandPDFUPROGDEV(_logger);

                // Delayed argument sending is turned on for the Android platform and for one
                // specific device type, and off for every other combination.
                commandPDFUPROGDEV.ArgumentsNeedsDelay = (_platformInfo.CurrentPlatform == Platform.Platform.Android) || device.DeviceType == DeviceType.HoboPendent;

                // One command object is reused for every chunk, and SetDataBytes replaces its
                // payload before each send.
                while (iDataPos < iEndPos)
                {
                    // Skip and Take copy out the next slice. With 2,520 bytes the slices are
                    // 1,000, 1,000 and 520, because the later Math.Min caps iLength at the bytes
                    // left.
                    byte[] imageChunk = PIC_Firmware.Skip(iDataPos).Take((int)iLength).ToArray();
                    _logger.Debug($"PICUpdateOperation.UpdateRadio : [imageChunk Size {imageChunk.Length},  #{iWriteCount}]");
                    //Send image chunk.
                    commandPDFUPROGDEV.SetDataBytes(imageChunk.Length, imageChunk);
                    commandResponse = await ((Device)device).ExecuteCommand(commandPDFUPROGDEV, CancellationToken.None);
                    if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        publishStatus?.Invoke(device, commandResponse.CommandStatus, "Send PIC bytes failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                        return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                    }
                    //done send image chunk.

                    //ok to send more data.
                    iDataPos += PIC_WRITE_CHUNK_SIZE;
                    // After the last chunk iDataPos passes iEndPos, so iLength goes negative.
                    // Example: 3,000 minus 2,520 gives -480, and the loop then ends on its while
                    // condition.
                    iLength = Math.Min(iEndPos - iDataPos, PIC_WRITE_CHUNK_SIZE);
                    if ((iDataPos + iLength) > iEndPos)
                    {
                        //done write of all data.
                        break;
                    }
                    iWriteCount++;
                    // The percentage is also added after the last chunk, so with 3 writes it
                    // reaches about 100 before program-complete is sent.
                    completedPercentage += percentagePerWrite;

                    publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "Updating PIC", FIRMWARE_UPDATE_STATUS.UPDATING_PIC, completedPercentage);

                    if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
                }





                //PDFUPROGCOMPLETE                
                CommandPDFUPROGCOMPLETE commandPDFUPROGCOMPLETE = new CommandPDFUPROGCOMPLETE(_logger);
                // Tells the device that all chunks have been sent, before the CRC verify.
                commandResponse = await ((Device)device).ExecuteCommand(commandPDFUPROGCOMPLETE, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "PIC failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;




                //VERIFY 
                CommandPDFUVERIFYPROGRAM commandPDFUVERIFYPROGRAM = new CommandPDFUVERIFYPROGRAM(_logger, firmwareCRC);
                // Asks the device to check the programmed image against the CRC of the padded
                // firmware computed earlier.
                commandResponse = await ((Device)device).ExecuteCommand(commandPDFUVERIFYPROGRAM, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "Verify Failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;



                //PDFURESETDEVICE
                CommandPDFURESETDEVICE commandPDFURESETDEVICE = new CommandPDFURESETDEVICE(_logger);
                commandResponse = await ((Device)device).ExecuteCommand(commandPDFURESETDEVICE, CancellationToken.None);
                // A failed status from the reset counts as a failure only when this command
                // expects a response.
                if (commandPDFURESETDEVICE.IsReponseExpected && commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "Reset Device failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;



                // Waits a fixed five seconds after the reset before clear-read is sent.
                await Task.Delay(5000);


                CommandCLRREAD commandCLRREAD = new CommandCLRREAD(_logger);
                // The clear-read has no disconnection check after it; its status alone decides
                // whether the update completes.
                commandResponse = await ((Device)device).ExecuteCommand(commandCLRREAD, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "clear read failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }

                // The final progress value is 100 minus what has already been reported, which is
                // about zero once every chunk has added its share.
                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "PIC Update Complete", FIRMWARE_UPDATE_STATUS.COMPLETED_PIC, availablePercentageSlab - completedPercentage);


                return FIRMWARE_UPDATE_STATUS.COMPLETED_PIC;

            }
            catch (Exception ex)
            {
                // Exceptions are logged at debug level only and are swallowed; the caller receives
                // just the status.
                _logger.Debug($"PICUpdateOperation.UpdatePIC : Operation failed, Exception {ex.ToString()}, Stacktrace {ex.StackTrace}");
                return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
            }
        }

    }
}
