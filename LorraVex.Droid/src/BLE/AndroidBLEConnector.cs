/*
 * Opens and closes a Bluetooth LE link to one device on Android, driving the platform GATT calls
 * through an AndroidBLEMediator that turns them into awaitable results. Connect runs its steps in
 * a fixed order. ConnectGattAsync first obtains a BluetoothGatt. GetServices then discovers
 * services, registers the expected command characteristic and any known raw-property
 * characteristics with the mediator, and turns on notifications through
 * ConfigureOnsetCommandCharacteristicAsync. The GATT connect, service discovery and descriptor
 * write each retry with a fixed pause between attempts. The mediator's connection-state event
 * drives link-loss handling, which marks the next disconnect as hard and either reports the loss
 * to the device or, while rebooting, tears the link down and raises DeviceDisconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Bluetooth;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices;
using Android.Content;
using LorraVex.Utilities;
using System.Threading;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Logs;
using LorraVex.Devices.Connection;

namespace LorraVex.Droid.BLE
{
    public class AndroidBLEConnector : IConnector
    {
        private		string				SerialNumber						{ get; set; }	
        /// <summary>
        /// Set only after every Connect step succeeds, and cleared at the start of Disconnect;
        /// while it is true, Connect returns false without touching the link.
        /// </summary>
        private		bool				IsDeviceConnected					{ get; set; }
        					
        private		Device				OnsetDevice							{ get; set; }
        /// <summary>
        /// Holds the handle from the latest successful ConnectGattAsync attempt. GetServices and
        /// ConfigureOnsetCommandCharacteristicAsync use it, so they need a completed connect.
        /// Disconnect calls the mediator only while it is non-null.
        /// </summary>
        public		BluetoothGatt		bleGatt								= null;
        /// <summary>
        /// Passed to the mediator's Disconnect. Connect resets it to false, and
        /// ConnectionStateChanged sets it to true for the listed link-loss status codes.
        /// </summary>
        public		bool				_isHardDisconnect					= false;

        private		BluetoothDevice		bluetoothDevice						= null;
        public		ILogger				_logger;

		private		AndroidBLEMediator	bleMediator							= null;
        /// <summary>
        /// The retry loops increment tries and then test tries &lt;= TRIES, so each loop makes up
        /// to TRIES + 1 attempts. With 5 and 600 ms this means six attempts and five pauses, about
        /// 3 s of waiting in all.
        /// </summary>
        private		const int			CONNECT_TO_DEVICE_TRIES				= 5;
        private		const int			CONNECT_TO_DEVICE_DELAYms			= 600;
        private		const int			GATT_SERVICES_TRIES					= 5;
        private		const int			GATT_SERVICES_DELAYms				= 600;
        private		const int			WRITE_DESCRIPTOR_TRIES				= 5;
        private		const int			WRITE_DESCRIPTOR_DELAYms			= 200;

        /// <summary>
        /// Filled by GetServices from the connected GATT after discovery succeeds; it is null until
        /// then.
        /// </summary>
        public		IList<BluetoothGattService> GattServices				= null;
        
		/// <summary>
		/// Subscribes to the mediator's connection-state event in the constructor, so link-loss
		/// handling is active before any Connect call.
		/// </summary>
		public AndroidBLEConnector(ILogger logger, AndroidBLEMediator callback)
        {
			bleMediator = callback;

			bleMediator.ConnectionStateChanged += ConnectionStateChanged;

            _logger = logger;
			// SerialNumber is not assigned until Connect, so the serial number in this message is
			// empty.
			_logger.Debug(string.Format($"AndroidNativeConnector: BLE initialized for device {this.SerialNumber}"));
		}

        /// <summary>
        /// Returns false when the device has no native handle, when this connector already holds a
        /// connection, or when the GATT connect or service setup fails. It returns true only after
        /// both succeed. Cancellation disconnects and rethrows. Other exceptions raised during
        /// service setup disconnect and return false, while those raised outside it disconnect and
        /// rethrow.
        /// </summary>
        public async Task<bool> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken token)
		{
            if (device.NativeDevice.Ref == null || IsDeviceConnected == true)
			{
				return false;
			}

            OnsetDevice = device as Device;
            SerialNumber = OnsetDevice.SerialNumber;

			// Cleared for each connection, so a link loss from an earlier session does not make
			// this session's disconnect hard.
			_isHardDisconnect = false;

			StatsManager.Shared[StatsManager.EVENT_OPENDEVICE].StartTime(SerialNumber, OnsetDevice.ModelNumber);
			// The native reference must be an Android BluetoothDevice, or this cast throws.
			// ConnectGattAsync reads this field.
			this.bluetoothDevice = (BluetoothDevice)device.NativeDevice.Ref;

			try
			{
				if (await ConnectGattAsync(token) == false)
				{
					return false;
				}

				try
				{
                    // Supplies the characteristic IDs that count as expected for this connection
                    // mode; GetServices matches discovered characteristics against them.
                    var features = device.GetBLEChacteristic(connectionMode);

					_logger.Debug($@"{nameof(AndroidBLEConnector)}.{nameof(Connect)}: Connecting to device with characteristics {features.CommandCharacteristicId}");
				
                    var blnGetServicesResult = await GetServices(device, this.bluetoothDevice, features, token);
					_logger.Debug(String.Format("NativeConnector.OpenDevice: Back from GetServices, result = {0}", blnGetServicesResult));
					if (blnGetServicesResult == false)
					{
						// A GATT connection exists at this point, so it is released before failure
						// is reported.
						await Disconnect(device);
						_logger.Error("NativeConnector.OpenDevice: GetServices failed, returned false");
						return false;
					}
				}
				catch (OperationCanceledException exception)
				{
					_logger.Debug($"AndroidNativeConnector.{nameof(GetServices)}: Exception: Operation Cancelled{exception.Message}");

					// Goes to the outer handler, which disconnects and then rethrows again.
					throw exception;
				}
				catch (Exception ex)
				{
					await Disconnect(device);
					_logger.Error(String.Format("NativeConnector.OpenDevice: Caught exception on GetServices attempt, = {0}", ex.Message));
					return false;
				}

				_logger.Debug(String.Format("NativeConnector.OpenDevice: Returning IConnector Interface with serial number {0}", this.SerialNumber));
				// The open-device timing is ended only on success; failed attempts leave it
				// started.
				StatsManager.Shared[StatsManager.EVENT_OPENDEVICE].EndTime(SerialNumber, OnsetDevice.ModelNumber);

				// Set last, so a failure at any earlier step leaves Connect callable again.
				this.IsDeviceConnected = true;
				return true;
			}
			catch (OperationCanceledException exception)
			{
				_logger.Debug($"AndroidNativeConnector.OpenDevice: Exception: Operation Cancelled{exception.Message}");
				await Disconnect(device);

				throw exception;
			}
			catch (Exception ex)
			{
                await Disconnect(device);
                _logger.Error(String.Format("NativeConnector.OpenDevice: Caught exception on connection attempt, = {0}", ex.Message));
                throw;
            }
        }
        

		/// <summary>
		/// Clears IsDeviceConnected before anything else, so even the early-return path allows a
		/// new Connect. A device reporting IsConnected false returns false without touching the
		/// GATT. A null device skips that test, because null?.IsConnected is not false, and this is
		/// how the reboot path in ConnectionStateChanged forces a teardown.
		/// </summary>
		public Task<bool> Disconnect(IDevice device)
        {
            return Task.Run(async () =>
            {
                this.IsDeviceConnected = false;

				if (device?.IsConnected == false)
				{
					return false;
				}

				if (this.bleGatt != null)
				{
	                // Runs before the mediator disconnect. GetServices also clears the table
	                // before it registers characteristics.
	                bleMediator.ClearCharacteristics();
					await bleMediator.Disconnect(_isHardDisconnect);
					_logger.Information("Device Closed");
				}

                return true;
            });
        }
		/// <summary>
		/// Raised only from ConnectionStateChanged, when the link drops during a reboot, with null
		/// event arguments.
		/// </summary>
		public event EventHandler DeviceDisconnected;

		public string GetPICFirmwareVersion()
		{
			return this.PICFirmwareVersion;
		}

		private string PICFirmwareVersion { get; set; }

		public string GetRadioFirmwareVersion()
		{
			return this.RadioFirmwareVersion;
		}

		private string RadioFirmwareVersion { get; set; }

		/// <summary>
		/// Acts only on non-success statuses that appear in the switch; any other failure code is
		/// logged and otherwise ignored. For the listed codes the next disconnect becomes hard.
		/// Outside a reboot, a device that is still connected is told it lost its link. During a
		/// reboot, the connector disconnects itself synchronously and then raises
		/// DeviceDisconnected.
		/// </summary>
		private void ConnectionStateChanged(object sender, GattStatus status)
		{
			if(status != GattStatus.Success)
			{
				// The numeric status value is used, whether or not the value has a named member.
				int intstatus = (int)status;
				_logger.Debug($@"Device Disconnected with {intstatus} is Bootloading on {NorsaFen.Current.IsRebooting}");
				switch(intstatus)
				{
                    case 0x08: //Device Went Out of Range 
					case 0x13: //HCI Remoter User Terminated Connection 
					case 0x16: //HCI Connection Terminated by Local Host -> Cancelled from Android or iOS 
					case 0x22: //LMP RESPONSE TIMEOUT / LL RESPONSE TIMEOUT -> Device stat has been forcefully deleted. 
					case 0x3B: //HCI UNACCEPTABLE CONNECTION PARAMETERS 
						_isHardDisconnect = true;
                        if (!NorsaFen.Current.IsRebooting)
                        {
							if (OnsetDevice.IsConnected)
                            	OnsetDevice.Disconnect(STATUS_CODES.DEVICE_LOST_LINK, $"Android BLE connection lost with status {intstatus}");
                        }
                        else
                        {
                            _logger.Debug("AndroidNativeConnector.OnConnectionStateChange: Device disconnected in Bootload mode");
                            // Blocks this callback until teardown finishes. The null device
                            // bypasses the IsConnected check in Disconnect, so the mediator
                            // disconnect runs whenever a GATT handle exists.
                            Disconnect(null).Wait();
                            DeviceDisconnected(this, null);
                        }
                        break;						
				}
			}
		}

        /// <summary>
        /// Each attempt asks the mediator for a GATT connection and stores the returned handle.
        /// Success needs both a non-null handle and a Success status. Any other outcome, including
        /// an exception other than cancellation, closes and disposes the handle and retries after
        /// CONNECT_TO_DEVICE_DELAYms. Cancellation is checked only once a handle exists, and it is
        /// rethrown with the handle still open, leaving cleanup to Connect.
        /// </summary>
        private async Task<bool> ConnectGattAsync(CancellationToken token)
        {
			int tries = 0;

            StatsManager.Shared[StatsManager.EVENT_CONNECTGATT].StartTime(SerialNumber, OnsetDevice.ModelNumber);
            do
            {
                try
                {
                    tries++;

					(bool result, GattStatus status, BluetoothGatt gatt) = await bleMediator.Connect(bluetoothDevice);
					this.bleGatt = gatt;

                    if (this.bleGatt != null)
                    {
                        token.ThrowIfCancellationRequested();

                        if (status == GattStatus.Success)
                        {
                            _logger.Debug(string.Format($"NativeConnector.ConnectGattAsync: BLE connection attempt succeeded, took {tries} tries"));
                            StatsManager.Shared[StatsManager.EVENT_CONNECTGATT].EndTime(SerialNumber, OnsetDevice.ModelNumber);
                            return true;
                        }
                        _logger.Error(string.Format($"AndroidNativeConnector.{nameof(ConnectGattAsync)}: OnConnectionStateChange returned: {status.ToString()}"));
                    }
                    else
                    {
                        _logger.Error(string.Format($"AndroidNativeConnector.{nameof(ConnectGattAsync)}: ConnectGatt returned null"));
                    }
                }
                catch (OperationCanceledException exception)
                {
                    _logger.Debug($"AndroidNativeConnector.{nameof(ConnectGattAsync)}: Exception: Operation Cancelled{exception.Message}");

                    throw exception;
				}
				catch (Exception ex)
                {
                    _logger.Error($"AndroidNativeConnector.{nameof(ConnectGattAsync)}: Exception: {ex.ToString()}");
                }

                // If we get here without returning because of a success, we need to close the bleGatt and make another attemp. 
                this.bleGatt?.Close();
                this.bleGatt?.Dispose();
                this.bleGatt = null;

                if (tries <= CONNECT_TO_DEVICE_TRIES)
                    await Task.Delay(CONNECT_TO_DEVICE_DELAYms);
            } while (tries <= CONNECT_TO_DEVICE_TRIES);

            if (tries > CONNECT_TO_DEVICE_TRIES)
                _logger.Error($"AndroidNativeConnector.{nameof(ConnectGattAsync)}: Exceeded: {CONNECT_TO_DEVICE_TRIES} tries");

            return false;
        }
        /// <summary>
        /// Same retry pattern as ConnectGattAsync, but the GATT handle is kept between attempts.
        /// Success needs the mediator to report a started discovery together with a Success status.
        /// The discovery timing is ended only on success.
        /// </summary>
        private async Task<bool> DiscoverServicesAsync(CancellationToken token)
        {
			int tries = 0;

            StatsManager.Shared[StatsManager.EVENT_DISCOVERGATTSERVICES].StartTime(SerialNumber, OnsetDevice.ModelNumber);
            do
            {
                try
                {
                    tries++;

					(bool result, GattStatus status) = await bleMediator.DiscoverServices();

					if (result)
					{
						if (status == GattStatus.Success)
						{
							StatsManager.Shared[StatsManager.EVENT_DISCOVERGATTSERVICES].EndTime(SerialNumber, OnsetDevice.ModelNumber);
							return true;
						}
						_logger.Error(string.Format($"AndroidNativeConnector.{nameof(DiscoverServicesAsync)}: OnServicesDiscovered returned: {status.ToString()}"));
                    }
                    else
                    {
                        _logger.Error(string.Format($"AndroidNativeConnector.{nameof(DiscoverServicesAsync)}: DiscoverServices returned false"));
                    }
                }
                catch (OperationCanceledException exception)
                {
                    _logger.Debug($"AndroidNativeConnector.{nameof(DiscoverServicesAsync)}: Exception: Operation Cancelled{exception.Message}");

                    throw exception;
                }
                catch (Exception ex)
                {
                    _logger.Error($"AndroidNativeConnector.{nameof(DiscoverServicesAsync)}: Exception: {ex.ToString()}");
                }

                if (tries <= GATT_SERVICES_TRIES)
                    await Task.Delay(GATT_SERVICES_DELAYms);
            } while (tries <= GATT_SERVICES_TRIES);

            if (tries > GATT_SERVICES_TRIES)
                _logger.Error($"AndroidNativeConnector.{nameof(DiscoverServicesAsync)}: Exceeded: {GATT_SERVICES_TRIES} tries");

            return false;
        }
        /// <summary>
        /// Same retry shape, using WRITE_DESCRIPTOR_TRIES and a 200 ms pause. It takes no token, so
        /// every exception, including a cancellation, counts as a failed attempt and is retried.
        /// </summary>
        private async Task<bool> WriteDescriptorAsync(BluetoothGattDescriptor descriptor)
        {
			int tries = 0;

            do
            {
                try
                {
                    tries++;

					(bool result, GattStatus status) = await bleMediator.WriteDescriptor(descriptor);

					if (result)
					{
						if (status == GattStatus.Success)
						{
							return true;
						}
						_logger.Error(string.Format($"AndroidNativeConnector.{nameof(WriteDescriptorAsync)}: WriteDescriptor returned: {status.ToString()}"));
                    }
                    else
                    {
                        _logger.Error(string.Format($"AndroidNativeConnector.{nameof(WriteDescriptorAsync)}: DiscoverServices returned false"));
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error($"AndroidNativeConnector.{nameof(WriteDescriptorAsync)}: Exception: {ex.ToString()}");
                }

                if (tries <= WRITE_DESCRIPTOR_TRIES)
                    await Task.Delay(WRITE_DESCRIPTOR_DELAYms);
            } while (tries <= WRITE_DESCRIPTOR_TRIES);

            if (tries > WRITE_DESCRIPTOR_TRIES)
                _logger.Error($"AndroidNativeConnector.{nameof(WriteDescriptorAsync)}: Exceeded: {WRITE_DESCRIPTOR_TRIES} tries");

            return false;
        }

		/// <summary>
		/// Enables notifications in two halves: locally through SetCharacteristicNotification on
		/// bleGatt, then on the device by writing the enable-notification value into the descriptor
		/// found below. Each step returns false at its first failure, so a false result may come
		/// after local notification has already been turned on.
		/// </summary>
		public async Task<bool> ConfigureOnsetCommandCharacteristicAsync(BluetoothGattCharacteristic gattCharacteristic)
        {
            // Look through the descriptors to see if the Client Characteristic Configuration Descriptor is there
            // If it is, then use that descriptor for notifications
            // Otherwise, give up
            BluetoothGattDescriptor gattDescriptor = null;
            foreach (BluetoothGattDescriptor descriptor in gattCharacteristic.Descriptors)
            {
                string uuidString = descriptor.Uuid.ToString();
                // This is an exact, case-sensitive string match, so it relies on Uuid.ToString()
                // producing this lower-case form.
                if (uuidString.Equals("00002902-0000-1000-8000-00805f9b34fb"))
                {
                    // Found it
                    gattDescriptor = descriptor;
                    break;
                }
            }
            if (gattDescriptor == null)
            {
                return false;
            }

            // The default write type asks for acknowledged writes on this characteristic.
            gattCharacteristic.WriteType = GattWriteType.Default;

            bool bResult = bleGatt.SetCharacteristicNotification(gattCharacteristic, true);
            if (bResult == false)
            {
                return false;
            }

            // Write the descriptor
            bResult = gattDescriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue.ToArray());
            if (bResult == false)
            {
                return false;
            }

			// Adds back the descriptor taken from this same characteristic. A false return stops
			// setup before the write to the device.
			bResult = gattCharacteristic.AddDescriptor(gattDescriptor);
			if (bResult == false)
			{
				return false;
			}

			//Write to descriptor for updated notifications
			bResult = await WriteDescriptorAsync(gattDescriptor);
			if (bResult == false)
			{
				return false;
			}

			_logger.Debug($"AndroidNativeConnector.{nameof(ConfigureOnsetCommandCharacteristicAsync)} : Enabled notification for characteristics <" + gattCharacteristic.Uuid + ">");
            return true;
        }

		/// <summary>
		/// Discovers services, then walks every service and characteristic. An expected
		/// characteristic is registered under its upper-case UUID and must pass
		/// ConfigureOnsetCommandCharacteristicAsync, or the whole method returns false. A
		/// characteristic the mediator knows as a raw property is registered under its
		/// DeviceRawProperty name, the key GetDeviceRawProperty looks up, and gets notifications
		/// through the mediator. Other characteristics are skipped. Returns true only when at least
		/// one expected characteristic was configured.
		/// </summary>
		public async Task<bool> GetServices(IDevice device, BluetoothDevice bluetoothLeDevice, IBLECharacteristic features, CancellationToken token)
		{
			bool bResult = false;

			// Make a call to discover services, and when that call finishes, look through the list of services/characteristics to find the one 
			// it that is correct for the current type of logger.
            bool servicesDiscovered = false;

            byte[] deviceUUID = new byte[16];

			//Discovery Services
			servicesDiscovered = await DiscoverServicesAsync(token);

			if (servicesDiscovered == false)
			{
				return false;
			}
            
            // Cleared after discovery succeeds and before registration, so entries from an earlier
            // link are not kept.
            bleMediator.ClearCharacteristics();
            GattServices = this.bleGatt.Services;

            // Having no services counts as failure; bResult is still false at this point.
            if ((GattServices == null) || (GattServices.Count < 1))
            {
                _logger.Error($"GetServices: GattServices was null or were unacceptable");
                return bResult;
            }

            else
            {
                _logger.Debug($"GetServicesAsync: {bluetoothLeDevice.Name} Services: {GattServices.Count}");
                deviceUUID = new byte[16];
                foreach (BluetoothGattService gattService in GattServices)
                {
                    // Cancellation is checked for each service and each characteristic, so a long
                    // scan stops promptly. The exception propagates to Connect, which disconnects.
                    token.ThrowIfCancellationRequested();

                    string strUUID = gattService.Uuid.ToString();
                    deviceUUID = UtilityMethods.HexStringToByteArray(strUUID);

                    _logger.Debug($@"{nameof(GetServices)}: Service = {strUUID}");
                    IList<BluetoothGattCharacteristic> GattCharacteristics = gattService.Characteristics;

					if (GattCharacteristics != null)
					{
						foreach (BluetoothGattCharacteristic gattCharacteristic in GattCharacteristics)
						{
							token.ThrowIfCancellationRequested();

							if (gattCharacteristic != null)
							{
								string characteristicUUIDString = gattCharacteristic.Uuid.ToString();
								var r = UtilityMethods.HexStringToByteArray(characteristicUUIDString);
								_logger.Debug($@"{nameof(GetServices)}:  Characteristic = {characteristicUUIDString}");
								if (features.IsExpectedCharacterstic(gattCharacteristic.Uuid.ToString()))
								{
									_logger.Debug($@"{nameof(GetServices)}:  Characteristic = {characteristicUUIDString} is the Ventaro Command Characteristic");
									bleMediator.AddCharacteristic(characteristicUUIDString.ToUpper(), gattCharacteristic);
									// A failed notification setup fails the whole service setup.
									bool bConfigResult = await ConfigureOnsetCommandCharacteristicAsync(gattCharacteristic);
									if (bConfigResult == false)
									{
										return false;
									}
								}
								else if (bleMediator.IsKnownProperty(characteristicUUIDString))
								{
									DeviceRawProperty property = bleMediator.GetRawProperty(characteristicUUIDString);

									_logger.Debug($@"{nameof(GetServices)}:  Characteristic = {characteristicUUIDString} is the rawProperty info service");
									bleMediator.EnableNotification(gattCharacteristic);
									bleMediator.AddCharacteristic(property.ToString(), gattCharacteristic);

									continue;
								}
								else
								{
									continue;
								}
								// Reached only after an expected characteristic has been
								// configured, because the other two branches continue.
								bResult = true;
							}
						}
					}
                }
            }

            return bResult;
        }
    }
}
