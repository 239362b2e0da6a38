/*
 * Updates a device's radio firmware through a DFU command sequence. It pads the image with 0xFF to
 * a multiple of 20 bytes and computes its CRC16. It then sends DFU start with the padded length,
 * CRC init, a receipt interval, image-receive, the image in writes of up to 500 bytes, validate
 * and activate. Before activate, PrepareForLoggerRestart subscribes to the connector's disconnect
 * event and the manager's DFU-mode device event and sets the global IsRebooting flag. UpdateRADIO
 * then waits for the disconnect before returning FIRMWARE_UPDATED_DEVICE_DISCONNETED. The finally
 * block always runs CleanUp, which reverses that setup and disconnects. ReconnectToDevice and
 * DFUModeDeviceFound form a scan-and-reconnect path joined by the _scanForDevice task.
 */
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Platform.Devices;
using LorraVex.Utilities;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Firmware.Operations
{
    /// <summary>
    /// RadioV1UpdateOperation
    /// </summary>
    public class RadioV1UpdateOperation : Operation
    {

        #region FIELDS
        /// <summary>
        /// RADIO_FW_WRITE_SIZE
        /// </summary>
        private static readonly int RADIO_FW_WRITE_SIZE = 20;

        /// <summary>
        /// RADIO_WRITE_CHUNK_SIZE
        /// </summary>
        private static readonly int RADIO_WRITE_CHUNK_SIZE = 500;

        /// <summary>
        /// instance
        /// </summary>
        private static RadioV1UpdateOperation instance;

        /// <summary>
        /// _deviceDisconnection
        /// </summary>
        private TaskCompletionSource<bool> _deviceDisconnection;

        /// <summary>
        /// _scanForDevice
        /// </summary>
        private TaskCompletionSource<IDevice> _scanForDevice;

        /// <summary>
        /// _logger
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// _nativeBLEImplementation
        /// </summary>
        private readonly IScanner _nativeBLEImplementation;
        /// <summary>
        /// _nativeConnector
        /// </summary>
        private readonly IConnector _nativeConnector;

        /// <summary>
        /// _deviceManager
        /// </summary>
        private readonly IDeviceManager _deviceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioV1UpdateOperation"/> class.
        /// </summary>
        private RadioV1UpdateOperation()
        {
            // All four services come from the NorsaFen locator once, when the shared instance is
            // first built.
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _nativeBLEImplementation = NorsaFen.Current.GetInstance<IScanner>();
            _nativeConnector = NorsaFen.Current.GetInstance<IConnector>();
            _deviceManager = NorsaFen.Current.GetInstance<IDeviceManager>();
        }


        #endregion


        #region PROPERTIES
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static RadioV1UpdateOperation Instance
        {
            get
            {
                // Lazy creation: the first read of Instance builds the object and every later read
                // returns the same one, along with its task fields.
                if (instance == null)
                {
                    instance = new RadioV1UpdateOperation();
                }
                return instance;
            }
        }
        #endregion


        /// <summary>
        /// Updates the radio.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="RADIO_Firmware">The radio firmware.</param>
        /// <param name="publishStatus">The publish status.</param>
        /// <returns></returns>
        /// <exception cref="Common.APIExceptions.FIRMWARE_NOT_FOUND_EXCEPTION"></exception>
        public async Task<FIRMWARE_UPDATE_STATUS> UpdateRADIO(IDevice device, byte[] RADIO_Firmware, Action<IDevice, STATUS_CODES, string, FIRMWARE_UPDATE_STATUS, float> publishStatus)
        {
            // The finally block below runs CleanUp on every exit, including early failures and
            // disconnections, so the device is always disconnected and the IsRebooting flag
            // cleared.
            try
            {

                // Progress runs from 0 to 100, and only the write loop advances
                // completedPercentage.
                float availablePercentageSlab = 100;
                float completedPercentage = 0;


                // A null image throws inside the try; the catch logs it and returns
                // FIRMWARE_UPDATE_FAILED, and CleanUp still runs.
                if (RADIO_Firmware == null)
                {
                    throw new Common.APIExceptions.FIRMWARE_NOT_FOUND_EXCEPTION((int)Common.APIExceptions.FIRMWARE_NOT_FOUND_EXCEPTION.ERRORS.NO_FIRMWARE_FILE, "RADIO update operation : RADIO firmware null");
                }


                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "RADIO Update Started", FIRMWARE_UPDATE_STATUS.INITIATING_RADIO_UPDATE, 0);



                //Get CRC of Firmware
                // Ensure that firmware upgrade data is an even multiple of 20 bytes. 
                uint filler = 0xFF;
                // Pads with 0xFF up to the next multiple of 20. Example: 1,234 bytes leaves a
                // remainder of 14, so 6 bytes are appended, giving 1,240.
                int diff = RADIO_Firmware.Length % RADIO_FW_WRITE_SIZE;
                if (diff != 0)
                {
                    diff = RADIO_FW_WRITE_SIZE - diff;
                    byte[] fillerArray = new byte[diff];

                    for (int j = 0; j < diff; j++)
                        fillerArray[j] = (byte)filler;

                    RADIO_Firmware = RADIO_Firmware.Concat(fillerArray).ToArray();

                }

                // The CRC covers the padded image and goes to the device in the CRC init step,
                // before any data is written.
                ushort firmwareCRC = UtilityMethods.ComputeCRC16(RADIO_Firmware);



                //DFU START

                CommandRADIOV1DFUSTART commandRADIOV1DFUSTART = new CommandRADIOV1DFUSTART(_logger, RADIO_Firmware.Length);
                // The start command carries the padded length, which matches the total number of
                // bytes the write loop will send.
                CommandResponse commandResponse = await ((Device)device).ExecuteCommand(commandRADIOV1DFUSTART, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "START DFU failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;



                //DFU INIT
                CommandDFUCRCINIT commandDFUCRCINIT = new CommandDFUCRCINIT(_logger, firmwareCRC);
                // Sends the CRC computed over the padded image.
                commandResponse = await ((Device)device).ExecuteCommand(commandDFUCRCINIT, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU INIT failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;





                //DFU RECEIPT
                //DFU_SEG_NUM
                //Currently We have configured segment number to Response for every 500 bytes.
                CommandDFURECEIPT commandDFURECEIPT = new CommandDFURECEIPT(_logger, (ushort)(RADIO_WRITE_CHUNK_SIZE / RADIO_FW_WRITE_SIZE));
                // Sets the receipt interval in 20-byte segments: 500 divided by 20 gives 25, so
                // one receipt per full 500-byte write.
                commandResponse = await ((Device)device).ExecuteCommand(commandDFURECEIPT, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU RECEIPT", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;



                //DFU IMAGE RECEIVE START                
                CommandDFUIMGRCV commandDFUIMGRCV = new CommandDFUIMGRCV(_logger);
                // This step's failure status carries an empty message, unlike the other steps.
                commandResponse = await ((Device)device).ExecuteCommand(commandDFUIMGRCV, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;


                //DFU WRITE    

                int iDataPos = 0;
                int iWriteCount = 0;
                long iLength = RADIO_WRITE_CHUNK_SIZE;
                long iEndPos = RADIO_Firmware.Length;
                // Rounds up to whole writes. Example: 1,240 bytes gives 2 full writes plus a
                // remainder of 240, so 3 writes at about 33.3 percent each.
                int numberOfWrites = (int)((iEndPos / RADIO_WRITE_CHUNK_SIZE) + ((iEndPos % RADIO_WRITE_CHUNK_SIZE) == 0 ? 0 : 1));
                float percentagePerWrite = availablePercentageSlab / numberOfWrites;

                _logger.Debug($"RadioV1UpdateOperation.UpdateRadio : Starting RADIO update with firmware image size {iEndPos}");

                CommandDFUWRITE commandDFUWRITE = new CommandDFUWRITE(_logger);
                // Delayed argument sending is always on for radio writes, whatever the platform.
                commandDFUWRITE.ArgumentsNeedsDelay = true;

                // One command object is reused for every chunk, and SetDataBytes replaces its
                // payload each time.
                while (iDataPos < iEndPos)
                {

                    //Send image chunk.

                    byte[] imageChunk = RADIO_Firmware.Skip(iDataPos).Take((int)iLength).ToArray();
                    _logger.Debug($"RadioV1UpdateOperation.UpdateRadio : [imageChunk Size {imageChunk.Length},  #{iWriteCount}]");
                    // The length passed is iLength, which matches the chunk length. With 1,240
                    // bytes the chunks are 500, 500 and 240.
                    commandDFUWRITE.SetDataBytes((int)iLength, imageChunk);
                    commandResponse = await ((Device)device).ExecuteCommand(commandDFUWRITE, CancellationToken.None);
                    if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU write failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                        return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                    }
                    //done send image chunk.

                    //ok to send more data.
                    iDataPos += RADIO_WRITE_CHUNK_SIZE;
                    // After the final chunk iDataPos passes iEndPos, so iLength goes negative, and
                    // the loop ends on its while condition.
                    iLength = Math.Min(iEndPos - iDataPos, RADIO_WRITE_CHUNK_SIZE);
                    if ((iDataPos + iLength) > iEndPos)
                    {
                        //done write of all data.
                        break;
                    }
                    iWriteCount++;
                    // This is also reached after the last chunk, so the total is about 100 when
                    // validate is sent.
                    completedPercentage += percentagePerWrite;
                    publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "Updating Radio", FIRMWARE_UPDATE_STATUS.UPDATING_RADIO, completedPercentage);

                    if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
                }





                //DFU VALIDATE
                CommandDFUVALIDATE commandDFUVALIDATE = new CommandDFUVALIDATE(_logger);
                // Validation runs after all chunks are written and before any restart handling is
                // set up.
                commandResponse = await ((Device)device).ExecuteCommand(commandDFUVALIDATE, CancellationToken.None);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU validate failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }


                if (((Device)device).IsConnected == false) return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;


                // Must run before activate so the disconnect handler and _deviceDisconnection
                // already exist when the device drops the link in response.
                PrepareForLoggerRestart();


                //DFU_ACTIVATE
                //We should disconnect from device after sending this command
                CommandDFUACTIVATE commandDFUACTIVATE = new CommandDFUACTIVATE(_logger);
                commandResponse = await ((Device)device).ExecuteCommand(commandDFUACTIVATE, CancellationToken.None);
                // A failed activate counts as a failure only if the device still reports connected
                // and no disconnect has been signalled; a dropped link here is the expected
                // outcome.
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS && ((Device)device).IsConnected && !_deviceDisconnection.Task.IsCompleted)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU activate failed", FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }

                // The method does not return until LoggerDisconncted completes this task; any
                // exception reaches the catch, and CleanUp runs after it.
                await _deviceDisconnection.Task;
                _logger.Debug($"RadioV1UpdateOperation.UpdateRadio : RADAIO UPDATE COMPLETED BUT DEVICE DISCONNECTED");

                // Success for a radio update is reported as this status, since the device is
                // expected to have disconnected by now.
                return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATED_DEVICE_DISCONNETED;

            }
            catch (Exception ex)
            {
                _logger.Debug($"RadioV1UpdateOperation.UpdateRadio : Operation failed, Exception {ex.ToString()}, Stacktrace {ex.StackTrace}");
                return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
            }
            finally
            {
                CleanUp(device);
            }
        }

        /// <summary>
        /// Cleans up.
        /// </summary>
        /// <param name="device">The device.</param>
        private void CleanUp(IDevice device)
        {
            ((Device)device).SetRecoveryMode(false);
            ((Device)device).Disconnect().Wait();
            // Removes the handlers added in PrepareForLoggerRestart, so a later run does not see
            // them fire twice.
            _nativeConnector.DeviceDisconnected -= LoggerDisconncted;
            _deviceManager.DFUModeDeviceFound -= DFUModeDeviceFound;
            // Clears the global flag set before activate, so other code sees no reboot in
            // progress.
            NorsaFen.Current.IsRebooting = false;
        }


        /// <summary>
        /// Reconnects to device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private async Task<IDevice> ReconnectToDevice(IDevice device, CancellationToken token)
        {
            // Relies on _deviceDisconnection, so PrepareForLoggerRestart must already have run,
            // and this waits for the device to drop before scanning.
            await _deviceDisconnection.Task;
            // Waits a fixed three seconds after the disconnect before scanning starts.
            await Task.Delay(3000);

            //Start scanning and wait for the logger we get scanresult event.
            _scanForDevice = new TaskCompletionSource<IDevice>();
            // Scanning is limited to the device's own address; DFUModeDeviceFound completes
            // _scanForDevice when a matching device appears.
            _deviceManager.StartScanning(new string[] { device.DeviceAddress });
            device = await _scanForDevice.Task;
            // Scanning stops as soon as the task completes, whatever device it produced.
            _deviceManager.StopScanning();

            //Connect to the Logger.
            if (device != null)
                device = await ((Device)device).Connect("", token, null);

            // Returns null when the scan produced no device; otherwise it returns the result of
            // Connect.
            return device;
        }

        /// <summary>
        /// Prepares for logger restart.
        /// </summary>
        private void PrepareForLoggerRestart()
        {
            // Subscribes to both events and creates a fresh disconnection task, so each run waits
            // on its own task and not on one completed earlier.
            _deviceManager.DFUModeDeviceFound += DFUModeDeviceFound;
            NorsaFen.Current.IsRebooting = true;
            _nativeConnector.DeviceDisconnected += LoggerDisconncted;
            _deviceDisconnection = new TaskCompletionSource<bool>();
        }



        /// <summary>
        /// Dfus the mode device found.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DFUModeDeviceFound(object sender, IDevice e)
        {
            // TrySetResult keeps only the first device reported; later events for the same task
            // are ignored.
            _scanForDevice.TrySetResult(e);
        }

        /// <summary>
        /// Loggers the disconncted.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LoggerDisconncted(object sender, EventArgs e)
        {
            // TrySetResult lets a repeated disconnect event pass without error once the task is
            // already complete.
            _deviceDisconnection.TrySetResult(true);
        }
    }
}
