/*
 * Sends device commands over BLE through an AndroidBLEMediator and assembles their responses.
 * ExecuteCommand runs one command at a time under a static semaphore and creates a fresh
 * CommandResponse. It writes the command bytes and then any argument bytes, splitting long
 * arguments into 20-byte packets, and finally lets the command process the response. The
 * constructor installs ProcessPacketHandler as the mediator's data callback, and it feeds incoming
 * packets into the current CommandResponse. WriteCharacteristics retries each write and blocks on
 * the mediator's asynchronous call. GetDeviceRawProperty reads one characteristic registered under
 * a property name and parses its string value into the requested type.
 */
using System;
using System.Threading.Tasks;
using Android.Bluetooth;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Logs;
using LorraVex.Platform.Devices;
using LorraVex.Utilities;
using System.Linq;
using System.Threading;

namespace LorraVex.Droid.BLE
{
    public class AndroidBLEDataStream : IDataStream
    {
        private readonly ILogger _logger;
        private readonly AndroidBLEMediator bleMediator;
        /// <summary>
        /// The largest payload sent in a single characteristic write. Longer argument arrays are
        /// split into packets of this size.
        /// </summary>
        private const int MAX_CMD_LEN = 20;
		/// <summary>
		/// Set when a command is cancelled, so ProcessPacketHandler reports completion for further
		/// packets; it is reset at the start of each command.
		/// </summary>
		private bool  isCancellationRequested               = false;
        /// <summary>
        /// Replaced by each ExecuteCommand call and read by ProcessPacketHandler from the
        /// mediator's callback, so packets are applied to the most recently started command's
        /// response.
        /// </summary>
        public CommandResponse CommandResponse              { get; set; }
        
        private static readonly object TheLock              = new object();
        /// <summary>
        /// Static, so only one command runs at a time across every instance of this class, not just
        /// per device.
        /// </summary>
        private static SemaphoreSlim sendSemaphoreSlim      = new SemaphoreSlim(1, 1);

		public AndroidBLEDataStream(ILogger logger, AndroidBLEMediator  bleMediator)
        {
            _logger = logger;
            this.bleMediator = bleMediator;
            // An assignment rather than a subscription, so it replaces any callback that another
            // instance set on the same mediator.
            this.bleMediator.ProcessData = ProcessPacketHandler;
        }
        /// <summary>
        /// Moves the response wait from the command write to the argument write when the command
        /// has argument bytes. For a command that expects a response and has arguments, the result
        /// is (false, true, per-packet flag). Without arguments it is (IsReponseExpected, false,
        /// per-packet flag).
        /// </summary>
        private (bool ShouldWaitForBleResponse, bool isArgumentResultExpected, bool isArguementPacketResponseExpected) GetIfResultExpected(IDeviceCommand outboundCommand)
        {
            var isArgumentResultExpected = false;
            var shouldWaitForBleResponse = outboundCommand.IsReponseExpected;
            var isArguementPacketResponseExpected = (outboundCommand as DeviceCommands).IsArguementPacketResponseExpected;

            if((outboundCommand as DeviceCommands).ArgumentBytes != null && (outboundCommand as DeviceCommands).ArgumentBytes.Length > 0)
            {
                shouldWaitForBleResponse = false;
                isArgumentResultExpected = outboundCommand.IsReponseExpected; 
            }
            
            return(shouldWaitForBleResponse, isArgumentResultExpected, isArguementPacketResponseExpected);
        }
        /// <summary>
        /// Runs one command from start to finish on a pool thread under the semaphore. A
        /// disconnected device gets an empty DEVICE_LOST_LINK response, and nothing is written. Any
        /// failed write sets the status to INCOMPLETE; otherwise the status is whatever the packet
        /// handler left in CommandResponse. Cancellation sets isCancellationRequested and rethrows.
        /// </summary>
        public Task<ICommandResponse> ExecuteCommand(IDevice device, IDeviceCommand outboundCommand, CancellationToken token)
        {
            return Task.Run<ICommandResponse>(async () =>
            {
                // Cancellation here throws before the try, so the release in finally is not
                // reached, matching a permit that was never taken.
                await sendSemaphoreSlim.WaitAsync(token);

                try
                {
                    isCancellationRequested = false;
                    
                    if (!device.IsConnected)
                    {
                        _logger.Debug($"SendCommand: Command {(outboundCommand as DeviceCommands).CommandName} Cancelling because device no more connected");
                        return new CommandResponse(0x00){CommandStatus = STATUS_CODES.DEVICE_LOST_LINK};
                    }
                    DeviceCommands myCommand = outboundCommand as DeviceCommands;

                    // Sized from the command's expected response length, and created before any
                    // write so the packet handler has a target as soon as data arrives.
                    CommandResponse = new CommandResponse(outboundCommand.GetExpectedResponseSize())
                                        {CommandStatus = (outboundCommand.IsReponseExpected == true) ?
                                                                STATUS_CODES.INCOMPLETE : // If a command result is expected, default the expected result to incomplete
                                                                STATUS_CODES.SUCCESS};	 // If not, then there is no expected response, so say already done
					
					//
					// Send the command bytes
					//
					var responseExpected = GetIfResultExpected(outboundCommand);
					var bSentCommand = false;

                    Task<(bool Written, byte[] value)> taskCommandResult = null;

                    // A command with no command bytes goes straight to its arguments, and in that
                    // case the 50 ms pause is skipped.
                    if (myCommand.CommandBytes != null && myCommand.CommandBytes.Length != 0)
                    {
                        taskCommandResult = this.SendCommand(outboundCommand, responseExpected.ShouldWaitForBleResponse, (int)myCommand.CommandTimeOut, token);
                        (bool, byte[]) commandResult = await taskCommandResult;
                        bSentCommand = true;
                        if (!commandResult.Item1)
                        {
                            CommandResponse.CommandStatus = STATUS_CODES.INCOMPLETE;
                        }
                    }
                            
                    // Checked between the command write and the argument write, so a cancelled
                    // command sends no arguments.
                    token.ThrowIfCancellationRequested();
                    if (myCommand.ArgumentBytes != null && myCommand.ArgumentBytes.Length != 0)
                    {
                        if (bSentCommand == true)
                        {	// It's because Argument commands fail on most droid phones
                            await Task.Delay(50);
                        }
                        
                        taskCommandResult = SendArguments(device, outboundCommand, responseExpected.isArgumentResultExpected, responseExpected.isArguementPacketResponseExpected, (int)myCommand.CommandTimeOut, token);
                        (bool, byte[]) argumentsResult = await taskCommandResult;
                        if (!argumentsResult.Item1)
                        {
                            CommandResponse.CommandStatus = STATUS_CODES.INCOMPLETE;
                        }
                    }

                        // Only allow the command to process results if it is not pending
                    if (CommandResponse.CommandStatus != STATUS_CODES.PENDING)
                    {
                        outboundCommand.ProcessCommandResults(CommandResponse);
                    }

                    if (CommandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                    {
                        _logger.Debug($"SendCommand: {myCommand.CommandName}, Comm success, task result = {CommandResponse.CommandStatus}, data response = {UtilityMethods.ByteArrayToHexString(CommandResponse.ResponseData)}");
                        _logger.Verbose($"NativeDataStream.SendCommand: {myCommand.CommandName} data response = {UtilityMethods.ByteArrayToHexString(CommandResponse.ResponseData)}");
                    }
                    else
                    {
                        _logger.Debug($"SendCommand: {myCommand.CommandName}, Comm failure, task result = {CommandResponse.CommandStatus}");
                    }

                    return CommandResponse;
                }
                catch (OperationCanceledException ex)
                {
                    isCancellationRequested = true;
                    throw ex;
                }
                finally
                {
                    sendSemaphoreSlim.Release();
                }
            });
        }

        /// <summary>
        /// Called for each incoming packet and appends it to CommandResponse. Returns true once the
        /// response is complete, when parsing reports a non-success status, or after cancellation.
        /// Returns false while more packets are expected.
        /// </summary>
        private bool ProcessPacketHandler(byte[] data)
        {
			(bool isResultComplete, STATUS_CODES status) = CommandResponse.ProcessPacket(data, _logger);

			if (status != STATUS_CODES.SUCCESS)
			{
				return true;
			}

			if (isCancellationRequested) {
				return true;
			}

			return isResultComplete;
        }

        /// <summary>
        /// Makes the command CommandResponse's current command before writing, so packets that
        /// answer this write are parsed against it. The write blocks the calling thread, which is
        /// the pool thread from ExecuteCommand.
        /// </summary>
        private async Task<(bool write, byte[] value)> SendCommand(IDeviceCommand outboundCommand, bool isCommandResultExpected, int timeout, CancellationToken token)
        {
			DeviceCommands myCommand            = outboundCommand as DeviceCommands;
			CommandResponse.CurrentCommand      = outboundCommand;
            BluetoothGattCharacteristic outCharacteristic = bleMediator.GetCharacteristic(outboundCommand.BLECharacteristic.CommandCharacteristicId);

            _logger.Debug($"SendCommand: Command {myCommand.CommandName}, command <{UtilityMethods.ByteArrayToHexString(myCommand.CommandBytes)}>, Service: <{outboundCommand.BLECharacteristic.ServiceId}>, Characteristic: <{outboundCommand.BLECharacteristic.CommandCharacteristicId}>");
            
			return WriteCharacteristics(myCommand.CommandName,outCharacteristic, myCommand.CommandBytes, isCommandResultExpected, timeout);
        }
		/// <summary>
		/// Sends the arguments.
		/// </summary>
		/// <returns>The result of the last write.</returns>
		/// <param name="device">Device.</param>
		/// <param name="outboundCommand">Outbound command.</param>
		/// <param name="isArgumentResultExpected">If set to <c>true</c> is argument result expected.</param>
		/// <param name="isArguementPacketResponseExpected">If set to <c>true</c> a response is expected for each intermediate packet.</param>
		/// <param name="timeout">Timeout.</param>
		/// <param name="token">Cancellation token.</param>
		private async Task<(bool write, byte[] value)> SendArguments(IDevice device, IDeviceCommand outboundCommand, bool isArgumentResultExpected, bool isArguementPacketResponseExpected, int timeout, CancellationToken token)
        {

            (bool write, byte[] value) commandResult = await Task.Run(() =>
            {
				DeviceCommands myCommand = outboundCommand as DeviceCommands;
				CommandResponse.CurrentCommand = outboundCommand;
				(bool write, byte[] value) returnResult = (false, null);

				BluetoothGattCharacteristic outCharacteristic = bleMediator.GetCharacteristic(outboundCommand.BLECharacteristic.ArgumentCharacteristicId);

				// Arguments of up to MAX_CMD_LEN bytes go out in one write, whose response flag is
				// isArgumentResultExpected.
				if (myCommand.ArgumentBytes.Length <= MAX_CMD_LEN)
				{
					_logger.Debug($"SendArguments: Command {myCommand.CommandName}, arguments <{UtilityMethods.ByteArrayToHexString(myCommand.ArgumentBytes)}>, Service: <{outboundCommand.BLECharacteristic.ServiceId}>, Characteristic: <{outboundCommand.BLECharacteristic.ArgumentCharacteristicId}>");
					return this.WriteCharacteristics(myCommand.CommandName,outCharacteristic, myCommand.ArgumentBytes, isArgumentResultExpected, timeout);
				}
                            
				_logger.Debug($"SendArguments: Command {myCommand.CommandName}, Argument Chunk <{UtilityMethods.ByteArrayToHexString(myCommand.ArgumentBytes)}>, Service: <{outboundCommand.BLECharacteristic.ServiceId}>, Characteristic: <{outboundCommand.BLECharacteristic.ArgumentCharacteristicId}>");
				var totalArgumentBytes = myCommand.ArgumentBytes.Length;
				var sizeOfPacket = MAX_CMD_LEN;
				var isLastPacket= false;
				var blePacketResponseExpected = false;

				// Packets start at offsets 0, 20, 40 and so on. For 45 bytes they are 20, 20 and 5
				// bytes long, and only the third is last, because 40 + 20 >= 45. Earlier packets
				// wait for a response only when the per-packet flag is set; the last one uses
				// isArgumentResultExpected.
				for (int index = 0; index < totalArgumentBytes; index += MAX_CMD_LEN)
				{
					sizeOfPacket = Math.Min(myCommand.ArgumentBytes.Length - index, MAX_CMD_LEN);

					byte[] argsChunk = myCommand.ArgumentBytes.Skip(index).Take(sizeOfPacket).ToArray();

					if ((index + MAX_CMD_LEN) >= totalArgumentBytes)
					{
						isLastPacket = true;
					}
					blePacketResponseExpected = isLastPacket ? isArgumentResultExpected : isArguementPacketResponseExpected;
					_logger.Debug($"SendArguments: isResultExpected : {blePacketResponseExpected},isArgumentResultExpected:{isArgumentResultExpected},[imageChunk Size {myCommand.ArgumentBytes.Length}, imageSubChunk #{index}] arguments <{UtilityMethods.ByteArrayToHexString(argsChunk)}>, "
                                    + $"Service: <{outboundCommand.BLECharacteristic.ServiceId}>, Characteristic: <{outboundCommand.BLECharacteristic.ArgumentCharacteristicId}>");

					// Stops early on disconnect or on a failed write and returns the last write's
					// result, which is (false, null) if nothing was written.
					if (!device.IsConnected)
					{
						break;
					}
					returnResult = WriteCharacteristics(myCommand.CommandName, outCharacteristic, argsChunk, blePacketResponseExpected, timeout);
					if (!returnResult.write)
					{
						break;
					}

					// The optional 30 ms pause follows every chunk, including the last one.
					if (myCommand.ArgumentsNeedsDelay == true)
					{
						Task.Delay(30).Wait();
					}
				}

				return returnResult;
			});
			return commandResult;
        }

        /// <summary>
        /// Makes up to five blocking attempts on the mediator's write and returns the first result
        /// marked Written. An unwritten result waits 20 ms before the next try, and an exception
        /// waits 500 ms. After five failures it returns (false, null). Callers reach it from
        /// Task.Run bodies, so the blocking .Result holds a pool thread for the whole time.
        /// </summary>
        private (bool Written, byte[] data) WriteCharacteristics(string commandName,BluetoothGattCharacteristic characteristic, byte[] bytesToWrite, bool isResultExpected, int timeout)
        {
            for (var retry = 0; retry < 5; retry++)
            {
                try
                {
                    (bool Written, byte[] value) result = bleMediator.WriteCharacteristics(characteristic, bytesToWrite, isResultExpected, timeout).Result;
                    if (result.Written)
                    {
                        return result;
                    }

                    Task.Delay(20).Wait();
                }
                catch (Exception ex)
                {
                    _logger.Error($"AndroidNateiveDataStream : WriteCharacteristic => {commandName}, {ex.ToString()}");
                    Task.Delay(500).Wait();
                }
            }

            return (false, null);
        }

        /// <summary>
        /// RSSI is taken from the device object without any BLE read. Other properties are read
        /// from the characteristic that GetServices registered under the property's name. A missing
        /// characteristic or a failed read yields default(T).
        /// </summary>
        public Task<T> GetDeviceRawProperty<T>(IDevice device, DeviceRawProperty rawProperty)
        {
            return Task.Run(async () =>
            {
                if (rawProperty == DeviceRawProperty.RSSI)
                {
     				var rssi = device.Rssi;
                    return (T) Convert.ChangeType(rssi, typeof(T));
                }

                BluetoothGattCharacteristic rawProperyCharacteristic = bleMediator.GetCharacteristic(rawProperty.ToString());
                
                if(rawProperyCharacteristic == null)
                {
                    return (T) Convert.ChangeType(default(T), typeof(T));
                }

                var result = await bleMediator.ReadCharacteristic(rawProperyCharacteristic);
                if (result.Item1)
                {
                    // The characteristic value is read as a string from offset 0 and parsed
                    // according to the target type; a parse error throws out of the task.
                    string strValue = result.Item2.GetStringValue(0);

                    object convertedValue = "";
                    
                    // A long is parsed as a double and then converted, so "12.7" becomes 12.7 and
                    // then 13 through Convert's rounding. For a type not listed here, the empty
                    // string is what gets converted.
                    if (typeof(T).Equals(typeof(float)))
                        convertedValue = float.Parse(strValue);
                    else if (typeof(T).Equals(typeof(short)))
                        convertedValue = short.Parse(strValue);
                    else if (typeof(T).Equals(typeof(ushort)))
                        convertedValue = ushort.Parse(strValue);
                    else if (typeof(T).Equals(typeof(int)) || typeof(T).Equals(typeof(int)))
                        convertedValue = int.Parse(strValue);
                    else if (typeof(T).Equals(typeof(double)) || typeof(T).Equals(typeof(long)))
                        convertedValue = double.Parse(strValue);
                    else if(typeof(T).Equals(typeof(string)))
                        convertedValue = strValue;

                    return (T) Convert.ChangeType(convertedValue, typeof(T));
                }
                else
                {	// Return defaults if failed
                    return (T) Convert.ChangeType(default(T), typeof(T));
                }
            });
        }
    }
}
