/*
 * Runs a radio firmware update on a connected logger as one fixed sequence of commands sent
 * through Device.ExecuteCommand. The image is padded to a multiple of 20 bytes and announced with
 * DFU start and an init packet carrying its CRC-16. It is then written in 500-byte chunks,
 * validated and activated. Progress and failures go to the caller's publishStatus callback, and
 * the returned FIRMWARE_UPDATE_STATUS gives the final outcome. Before activation,
 * PrepareForLoggerRestart subscribes to disconnection and DFU-mode events and creates the
 * completion source that UpdateRADIO awaits; CleanUp, in the finally block, clears the reboot flag
 * and removes those subscriptions.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Logs;
using LorraVex.Platform.Devices;
using LorraVex.Utilities;

namespace LorraVex.Firmware.Operations
{
    public class RadioV2UpdateOperation
    {
        /// <summary>
        /// Unit the image length is padded to; a full 500-byte chunk holds 25 of these, the count
        /// passed to the receipt command.
        /// </summary>
        private static readonly int RADIO_FW_WRITE_SIZE = 20;
        /// <summary>
        /// Bytes sent per DFU write command; the last chunk carries whatever remains.
        /// </summary>
        private static readonly int RADIO_WRITE_CHUNK_SIZE = 500;
        private static RadioV2UpdateOperation instance;
        private readonly ILogger _logger;
        private readonly IScanner _nativeBLEImplementation;
        private readonly IConnector _nativeConnector;
        private readonly IDeviceManager _deviceManager;
        /// <summary>
        /// Completed with true by LoggerDisconncted and replaced in PrepareForLoggerRestart, so it
        /// stays null until the singleton first reaches activation.
        /// </summary>
        private TaskCompletionSource<bool> _deviceDisconnection;
        /// <summary>
        /// Completed by DFUModeDeviceFound with the device reported in DFU mode; ReconnectToDevice
        /// creates a new one for each scan.
        /// </summary>
        private TaskCompletionSource<IDevice> _scanForDevice;

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only way to get the object; the services are resolved once
        /// from NorsaFen.Current and kept for all later updates.
        /// </summary>
        private RadioV2UpdateOperation()
        {
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _nativeBLEImplementation = NorsaFen.Current.GetInstance<IScanner>();
            _nativeConnector = NorsaFen.Current.GetInstance<IConnector>();
            _deviceManager = NorsaFen.Current.GetInstance<IDeviceManager>();
        }
        #endregion

        #region singleton implementation
        public static RadioV2UpdateOperation Instance 
        { 
            get 
            { 
                // Created on first access and reused, so the completion-source fields carry over
                // from one update to the next.
                if (instance == null)
                {
                    instance = new RadioV2UpdateOperation();
                }

                return instance; 
            } 
        }

        #endregion

        /// <summary>
        /// Updates the RADIO to the given device
        /// </summary>
        /// <returns>The radio.</returns>
        /// <param name="device">Device.</param>
        /// <param name="RADIO_Firmware">Firmware byte[].</param>
        /// <param name="publishStatus">Status.</param>
       public async Task<FIRMWARE_UPDATE_STATUS> UpdateRADIO(IDevice device, byte[] RADIO_Firmware, Action<IDevice, STATUS_CODES,
                                                            string, FIRMWARE_UPDATE_STATUS, float> publishStatus)
        {
            try
            {
                // Progress runs from 0 to 100 and is split evenly across the chunk writes computed
                // below.
                float availablePercentageSlab = 100f;
                float completedPercentage = 0;
                float percentagePerWrite = 0;

                //Check first for valid firmware
                if (RADIO_Firmware == null)
                {
                    // Caught by this method's own catch block, logged and turned into
                    // FIRMWARE_UPDATE_FAILED; no failure status is published for it.
                    throw new FIRMWARE_NOT_FOUND_EXCEPTION(STATUS_CODES.INVALID_ARGS, "RADIO update operation : RADIO firmware null");
                }

                publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "RADIO Update Started", FIRMWARE_UPDATE_STATUS.INITIATING_RADIO_UPDATE, 0);

                //extend RADIO_Firmware to be multiple of RADIO_FW_WRITE_SIZE
                var filler = 0xFF;
                // Example: a 1234-byte image leaves 1234 % 20 = 14, so 6 bytes of 0xFF are
                // appended to make 1240; an exact multiple is left unchanged.
                int diff = RADIO_Firmware.Length % RADIO_FW_WRITE_SIZE;
                if (diff != 0)
                {
                    diff = RADIO_FW_WRITE_SIZE - diff;
                    byte[] fillerArray = new byte[diff];
                    for (int i = 0; i < diff; ++i)
                        fillerArray[i] = (byte)filler;
                    // Concat builds a new array, so the caller's array is not changed; the CRC,
                    // the length sent in DFU start and all writes use this padded copy.
                    RADIO_Firmware = RADIO_Firmware.Concat(fillerArray).ToArray();
                }


                // Computed over the padded image so it covers exactly the bytes that will be
                // written; it is sent in the init packet below.
                var firmwareCRC = UtilityMethods.ComputeCRC16(RADIO_Firmware);
                //Send DFU Start command
                var commandRADIOV2DFUSTART = new CommandRADIOV2DFUSTART(_logger, RADIO_Firmware.Length);
                // Each setup step follows the same pattern: a non-success status publishes
                // FIRMWARE_UPDATE_FAILED and returns, and even on success a dropped link returns
                // DEVICE_DISCONNETED without publishing anything.
                var commandResponse = await (device as Device).ExecuteCommand(commandRADIOV2DFUSTART);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU start failed",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
                else
                {
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}

                //Send DFU  INIT PKT command
                var commandDFUINITPKT = new CommandDFUINITPKT(_logger, firmwareCRC);
                commandResponse = await (device as Device).ExecuteCommand(commandDFUINITPKT);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU init pkt failed",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
                else
                {
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}

                //Send DFU INIT PKT COMPLETE
                var commandDFUINITPKTCOMPLETE = new CommandDFUINITPKTCOMPLETE(_logger);
                commandResponse = await (device as Device).ExecuteCommand(commandDFUINITPKTCOMPLETE);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
                else
                {
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}

                //Send Packet Receipt Notification command
                var commandDFURECEIPT = new CommandDFURECEIPT(_logger, (ushort)(RADIO_WRITE_CHUNK_SIZE / RADIO_FW_WRITE_SIZE));
                // The receipt command is given 500 / 20 = 25, the number of write units in one
                // full chunk.
                commandResponse = await (device as Device).ExecuteCommand(commandDFURECEIPT);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU receipt failed",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
                else
                {
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}

                //Send CommandDFUIMGRCV 
                var commandDFUIMGRCV = new CommandDFUIMGRCV(_logger);
                commandResponse = await (device as Device).ExecuteCommand(commandDFUIMGRCV);
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
                else
                {
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}

                //Start writing RADIO firmware into logger
                var iDataPos = 0;
                var iLength = RADIO_WRITE_CHUNK_SIZE;
                var iWriteCount = 0;
                long iEndPos = RADIO_Firmware.Length;
                // Ceiling division: for 1240 bytes, 1240 / 500 = 2, plus 1 for the 240-byte
                // remainder, gives 3 writes of about 33.3 percent each. A zero-length image sends
                // no writes and goes straight to validation.
                var numberOfWrites = (iEndPos / RADIO_WRITE_CHUNK_SIZE) + (iEndPos % RADIO_WRITE_CHUNK_SIZE == 0 ? 0 : 1);
                percentagePerWrite = (availablePercentageSlab / numberOfWrites);

                _logger.Debug($"RadioV2UpdateOperation.UpdateRadio : Starting RADIO update with firmware image size {iEndPos}");

                // One command object is reused for every chunk; SetDataBytes replaces its payload
                // before each send.
                var commandDFUWRITE = new CommandDFUWRITE(_logger);
                while (iDataPos < iEndPos)
                {

                    // Skip and Take copy the slice starting at iDataPos; for the 1240-byte example
                    // the chunks are bytes 0–499, 500–999 and 1000–1239.
                    byte[] imageChunk = RADIO_Firmware.Skip(iDataPos).Take(iLength).ToArray();
                    _logger.Debug($"RadioV2UpdateOperation.UpdateRadio : [imageChunk Size {imageChunk.Length},  #{iWriteCount}]");
                    // iLength matches the chunk length: 500 for full chunks, and the remaining
                    // byte count for the final one.
                    commandDFUWRITE.SetDataBytes(iLength, imageChunk);
                    commandResponse = await (device as Device).ExecuteCommand(commandDFUWRITE);

                    if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU write failed",
                                              FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                        return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                    }

                    //Prepare for next iteration
                    iDataPos += RADIO_WRITE_CHUNK_SIZE;
                    // After the final chunk iDataPos reaches or passes iEndPos, so this value is
                    // zero or negative and the loop condition then ends the loop.
                    iLength = (int)Math.Min((iEndPos - iDataPos), RADIO_WRITE_CHUNK_SIZE);
                    if (iDataPos + iLength > iEndPos)
                    {
                        //this will not happen for Radio_write_chunk_size == radio_written_page_size
                        break;
                    }

                    // Progress is published after every successful write, including the last, so
                    // the three writes in the example report about 33, 67 and 100 percent.
                    iWriteCount++;
                    completedPercentage += percentagePerWrite;
                    publishStatus?.Invoke(device, STATUS_CODES.SUCCESS, "Updating Radio", FIRMWARE_UPDATE_STATUS.UPDATING_RADIO, completedPercentage);
					// Checked after each progress report, so a dropped link ends the loop before
					// the next chunk is sent.
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}

                // Send DFU_VALIDATE
                var commandDFUVALIDATE = new CommandDFUVALIDATE(_logger);
                // Sent only after every chunk has been accepted.
                commandResponse = await (device as Device).ExecuteCommand(commandDFUVALIDATE);

                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU validate failed",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);
                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
                else
                {
					if (!(device as Device).IsConnected)
						return FIRMWARE_UPDATE_STATUS.DEVICE_DISCONNETED;
				}


                //Prepare for logger shutdown
                PrepareForLoggerRestart();

                //Send DFU Activate command 
                //After sending this command, logger will send reponse for activate firmware. we might loose this response because after this command logger resets immediately
                var commandDFUACTIVATE = new CommandDFUACTIVATE(_logger);
                // PrepareForLoggerRestart has already run, so the disconnection handler is
                // attached before activation makes the logger reset.
                commandResponse = await (device as Device).ExecuteCommand(commandDFUACTIVATE);
                // A failed activation counts as a failure only while the link is still up and no
                // disconnection has been signalled; otherwise the failed response is taken as the
                // effect of the reset.
                if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS && (device as Device).IsConnected && !_deviceDisconnection.Task.IsCompleted)
                {
                    publishStatus?.Invoke(device, commandResponse.CommandStatus, "DFU activate failed",
                                          FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED, 0);

                    return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
                }
				 //Wait for logger diconnetection
				await _deviceDisconnection.Task;
				// Reached only after LoggerDisconncted completes the source; a disconnection is
				// the only successful outcome of activation.
				_logger.Debug("RadioV2UpdateOperation.UpdateRadio : RADAIO UPDATE COMPLETED BUT DEVICE DISCONNECTED");
				return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATED_DEVICE_DISCONNETED;
			}
			catch (Exception ex)
            {
                // Handles the null-firmware exception and any exception thrown while commands run;
                // the finally block still calls CleanUp.
                _logger.Debug("RadioV2UpdateOperation.UpdateRadio : Operation failed, Exception " + ex.ToString() + ", Stacktrace " + ex.StackTrace);
                return FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_FAILED;
            }
            finally
            {
                //Perform cleanup activity here
                CleanUp(device);
            }
        }

        /// <summary>
        /// Cleanup the resources
        /// </summary>
        /// <param name="device"></param>
        private void CleanUp(IDevice device)
    {
            (device as Device).SetRecoveryMode(false);
           (device as Device).Disconnect("").Wait();
            // Runs after every outcome of UpdateRADIO; removing handlers that were never added, as
            // after an early failure, has no effect on a C# event.
            NorsaFen.Current.IsRebooting = false;
            _nativeConnector.DeviceDisconnected -= LoggerDisconncted;
            _deviceManager.DFUModeDeviceFound -= DFUModeDeviceFound;
        }

        /// <summary>
        /// Reconnect to the device after the RADIO is updated and logger is reset
        /// </summary>
        /// <returns>The to device.</returns>
        /// <param name="device">Device.</param>
        private async Task<IDevice> ReconnectToDevice(IDevice device, CancellationToken token)
    {
            //Wait for device to shut down first
            await _deviceDisconnection.Task;

            //Wait for some time before trying for reconnection because device will continue to be in RADIO DFU mode for some time
            await Task.Delay(3000);

            // Needs PrepareForLoggerRestart to have run first: it awaits _deviceDisconnection and
            // relies on the DFUModeDeviceFound subscription to complete this new source.
            _scanForDevice = new TaskCompletionSource<IDevice>();
            // Scans only for the original device address; scanning stops as soon as the source is
            // completed.
            _deviceManager.StartScanning(new string[] { device.DeviceAddress });

            //Wait for device to be available
            device = await _scanForDevice.Task;
            _deviceManager.StopScanning();

            // If the scan yields null, no connection is attempted and null is returned; the token
            // is used only by Connect.
            if (device != null)
            {
                device = await (device as Device).Connect("", token);
            }

            return device;
        }

        /// <summary>
        /// Prepares the immediate logger restart.
        /// </summary>
        private void PrepareForLoggerRestart()
        {
            // Subscriptions added here are removed in CleanUp, and the disconnection source is
            // replaced so each activation waits on a fresh, uncompleted task.
            _deviceManager.DFUModeDeviceFound += DFUModeDeviceFound;

            // Global flag held for the whole restart and set back to false in CleanUp.
            NorsaFen.Current.IsRebooting = true;
            _nativeConnector.DeviceDisconnected += LoggerDisconncted; 
            _deviceDisconnection = new TaskCompletionSource<bool>();
        }

        /// <summary>
        /// Signal has been recieved from bluetooth service for dfu mode device detected
        /// </summary>
        /// <param name="device"></param>
        private void DFUModeDeviceFound(object sender, IDevice e)
        {
            // TrySetResult ignores reports after the first, so only the first device found is
            // used.
            _scanForDevice.TrySetResult(e);
        }

        /// <summary>
        /// Signal has been recieved from bluetooth service for device disconnetion 
        /// </summary>
        /// <param name="device"></param>
        private void LoggerDisconncted(object sender, EventArgs e)
        {
            // TrySetResult lets repeated disconnect events arrive without throwing; the first one
            // completes the wait.
            _deviceDisconnection.TrySetResult(true);
        }

    }
}
