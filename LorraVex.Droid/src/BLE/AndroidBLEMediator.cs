/*
 * Turns Android's callback-driven GATT API into awaitable calls. Each request method resets an
 * AutoResetEvent, starts the GATT operation and blocks a pool thread on that event with a timeout.
 * The matching BluetoothGattCallback override stores the reported status or payload and sets the
 * event. A status field starts at Failure, so a timed-out wait reports Failure. Connect must run
 * first because it stores the BluetoothGatt that the other requests use. Disconnect closes and
 * clears that gatt. The constructor also registers for adapter state broadcasts and publishes the
 * current Bluetooth state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android.Content;
using LorraVex.Devices.Connection;
using LorraVex.Droid.Utilities;
using LorraVex.Logs;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Droid.BLE;

public class AndroidBLEMediator : BluetoothGattCallback
{
    readonly ILogger _logger;
    readonly IBLEInfo _bleInfo;
    /// <summary>
    /// Kept for callers to set or read; the code here never invokes it.
    /// </summary>
    public Action<bool> IsLastPacket { get; set; }
    /// <summary>
    /// Called for each notification payload. Returning true marks the reply as complete and
    /// releases a WriteCharacteristics call that expects a response.
    /// </summary>
    public Func<byte[], bool> ProcessData { get; set; }

    /// <summary>
    /// Each event pairs one pending request with its callback. That only works with a single
    /// outstanding request of each kind, because a callback wakes whichever waiter is current.
    /// </summary>
    AutoResetEvent connectEvent = new AutoResetEvent(false);
    GattStatus connectStatus = GattStatus.Failure;

    AutoResetEvent disconnectEvent = new AutoResetEvent(false);

    BluetoothGatt? bleGatt = null;

    GattStatus discoverServicesStatus = GattStatus.Failure;
    AutoResetEvent discoveredServicesEvent = new AutoResetEvent(false);

    GattStatus writeDiscriptorStatus = GattStatus.Failure;
    AutoResetEvent writeDiscriptorEvent = new AutoResetEvent(false);

    AutoResetEvent writeCharactersticEvent = new AutoResetEvent(false);
    AutoResetEvent updateCharactersticEvent = new AutoResetEvent(false);
    AutoResetEvent readCharcteristicEvent = new AutoResetEvent(false);

    Dictionary<string, BluetoothGattCharacteristic> _characteristic = new Dictionary<string, BluetoothGattCharacteristic>();

    public event EventHandler<BLEState> BluetoothStateChanged;
    public event EventHandler<GattStatus> ConnectionStateChanged;

    /// <summary>
    /// The payload of the latest notification. OnCharacteristicChanged writes it and
    /// WriteCharacteristics returns it.
    /// </summary>
    private byte[]? data;
    /// <summary>
    /// Maps a raw property to the upper-case UUID prefix that IsKnownProperty and GetRawProperty
    /// match ids against.
    /// </summary>
    Dictionary<DeviceRawProperty, string> _knownProperties;

    /// <summary>
    /// Combined into TimeSpan(0, 0, 5), so Connect waits at most 5 seconds for the connected
    /// callback.
    /// </summary>
    private const int CONNECT_TOTAL_WAITmin = 0; // min time to wait for Connection  
    private const int CONNECT_TOTAL_WAITsec = 5; // sec time to wait for Connection

    private const int DisconnectEventWaitTime = 5; // sec

    private const int GATT_TOTAL_WAITmin = 0; // min time to wait for Reply 
    /// <summary>
    /// DiscoverServices waits this many seconds for OnServicesDiscovered.
    /// </summary>
    private const int GATT_TOTAL_WAITsec = 5; // sec time to wait for Reply

    private const int WRITE_DESCRIPTOR_TOTAL_WAITmin = 1; // min time to wait for Descriptor writing 


    private const int WriteTimeout = 5; //sec for command packets 
    /// <summary>
    /// Seconds ReadCharacteristic waits for OnCharacteristicRead.
    /// </summary>
    const int readChacteristicWaitTime = 30;

    public AndroidBLEMediator(ILogger logger, IBLEInfo bleInfo)
    {
        this._logger = logger;
        _bleInfo = bleInfo;

        _knownProperties = new()
        {
            { DeviceRawProperty.OperatingSystemVersion,"00002A28" },
            { DeviceRawProperty.SoftwareRevision,"00002A26" },
        };

        var context = Android.App.Application.Context;

        // Register for broadcasts on BluetoothAdapter state change
        var filter = new IntentFilter(BluetoothAdapter.ActionStateChanged);
        // The receiver is given this mediator. The registration is made once per constructed
        // instance.
        var receiver = new AndroidBroadcastReceiver(this);
        context.RegisterReceiver(receiver, filter);

        BLEManager = (BluetoothManager)context.GetSystemService(Android.Content.Context.BluetoothService);
        BLEAdapter = BLEManager.Adapter;

        // This seeds the shared state from the adapter at startup. IsBluetoothEnabled is not set
        // here, so it stays false until OnStateChanged runs.
        _bleInfo.CurrentState = BLEAdapter.State.ToBLEState();
        PublishBleStateChangeMessage(_bleInfo.CurrentState);
    }


    public BluetoothManager? BLEManager { get; private set; }
    public BluetoothAdapter? BLEAdapter { get; private set; }

    public bool IsBluetoothEnabled { get; private set; }

    /// <summary>
    /// A null gatt from ConnectGatt fails at once. Otherwise the result is true only if the
    /// Connected callback arrives within 5 seconds with Success. On a timeout, connectStatus is
    /// still the Failure set just before, yet bleGatt is stored all the same.
    /// </summary>
    public Task<(bool result, GattStatus status, BluetoothGatt? gatt)> Connect(BluetoothDevice? bleDevice)
    {
        return Task.Run(() =>
        {
            connectEvent.Reset();

            connectStatus = GattStatus.Failure;
            var gatt = bleDevice.ConnectGatt(Android.App.Application.Context, false, this);

            if(gatt == null)
            {
                return (false, GattStatus.Failure, gatt);
            }
            else
            {
                connectEvent.WaitOne(new TimeSpan(0, CONNECT_TOTAL_WAITmin, CONNECT_TOTAL_WAITsec));

                bleGatt = gatt;

                return (connectStatus == GattStatus.Success, connectStatus, gatt);
            }
        });
    }

    /// <summary>
    /// Waits up to 5 seconds for the Disconnected callback, but only when a gatt exists and waiting
    /// is requested. The gatt is then closed, disposed and cleared whether or not that callback
    /// arrived.
    /// </summary>
    public Task Disconnect(bool waitForDisconnection = true)
    {
        return Task.Run(() =>
        {
            disconnectEvent.Reset();

            bleGatt?.Disconnect();

            if (bleGatt != null && waitForDisconnection) //  Connection state changed event is the only place were we atually make sure BLE is disconneced
                disconnectEvent.WaitOne(new TimeSpan(0, 0, DisconnectEventWaitTime));
            bleGatt?.Close();
            bleGatt?.Dispose();
            bleGatt = null;
        });

    }

    /// <summary>
    /// Runs on a Bluetooth binder thread. A Connected state releases Connect with the reported
    /// status. A clean disconnect releases Disconnect.
    /// </summary>
    public override void OnConnectionStateChange(BluetoothGatt? gatt, [Android.Runtime.GeneratedEnum] GattStatus status, [Android.Runtime.GeneratedEnum] ProfileState newState)
    {
        base.OnConnectionStateChange(gatt, status, newState);

        if (newState == ProfileState.Connected)
        {
            connectStatus = status;
            connectEvent.Set();
        }
        else if (newState == ProfileState.Disconnected)
        {
            if (status != GattStatus.Success)
            {
                var reason = (int)status;
                _logger.Debug($"Device Disconnected with {reason} is Bootloading on {NorsaFen.Current.IsRebooting}");

                // Only these failure codes release pending write, notification and disconnect
                // waiters and raise ConnectionStateChanged. Any other failure status is only
                // logged.
                if (reason == 8 || reason == 19 || reason == 22 || reason == 34 || reason == 59) // GATT CONN TERM PEER USER
                {
                    writeCharactersticEvent.Set();
                    updateCharactersticEvent.Set();
                    disconnectEvent.Set();

                    ConnectionStateChanged(this, status);
                }
            }
            else if (status == GattStatus.Success)
            {
                disconnectEvent.Set();
            }
        }
    }
    /// <summary>
    /// A false return from DiscoverServices means the request never started, so no wait happens.
    /// After a 5-second timeout the status stays Failure.
    /// </summary>
    public Task<(bool result, GattStatus status)> DiscoverServices()
    {
        return Task.Run(() =>
        {

            discoverServicesStatus = GattStatus.Failure;
            discoveredServicesEvent.Reset();

            var result = bleGatt.DiscoverServices();
            if (!result)
            {
                return (result, GattStatus.Failure);
            }

            discoveredServicesEvent.WaitOne(new TimeSpan(0, 0, GATT_TOTAL_WAITsec));
            return (result, discoverServicesStatus);
        });
    }

    public override void OnServicesDiscovered(BluetoothGatt? gatt, [Android.Runtime.GeneratedEnum] GattStatus status)
    {
        base.OnServicesDiscovered(gatt, status);
        discoverServicesStatus = status;
        discoveredServicesEvent.Set();
    }
    /// <summary>
    /// Same pattern as DiscoverServices, but the wait is one minute.
    /// </summary>
    public Task<(bool result, GattStatus status)> WriteDescriptor(BluetoothGattDescriptor descriptor)
    {
        return Task.Run(() =>
        {

            writeDiscriptorStatus = GattStatus.Failure;
            writeDiscriptorEvent.Reset();

            var result = bleGatt.WriteDescriptor(descriptor);
            if (!result)
            {
                return (result, GattStatus.Failure);
            }

            writeDiscriptorEvent.WaitOne(new TimeSpan(0, 1, 0));
            return (result, writeDiscriptorStatus);
        });
    }

    public override void OnDescriptorWrite(BluetoothGatt? gatt, BluetoothGattDescriptor? descriptor, [Android.Runtime.GeneratedEnum] GattStatus status)
    {
        base.OnDescriptorWrite(gatt, descriptor, status);
        writeDiscriptorStatus = status;
        writeDiscriptorEvent.Set();
    }

    /// <summary>
    /// The status is ignored here. Any write callback releases a WriteCharacteristics call that
    /// expects no response.
    /// </summary>
    public override void OnCharacteristicWrite(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic, [Android.Runtime.GeneratedEnum] GattStatus status)
    {
        base.OnCharacteristicWrite(gatt, characteristic, status);
        _logger.Debug($"AndroidBLEMediator.OnCharacteristicWrite: Service <{characteristic.Service.Uuid}> Characteristic <{characteristic.Uuid}> Written.");
        writeCharactersticEvent.Set();
    }

    public override void OnCharacteristicChanged(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic)
    {
        base.OnCharacteristicChanged(gatt, characteristic);
        data = characteristic.GetValue();
        _logger.Debug($"AndroidBLEMediator.OnCharacteristicChanged: Service <{characteristic.Service.Uuid}> Characteristic <{characteristic.Uuid}> response : <{UtilityMethods.ByteArrayToHexString(data)}>.");

        // The event is set only once ProcessData accepts the payload. A reply split across several
        // notifications therefore keeps the writer waiting until the last part arrives.
        if (ProcessData(data))
            updateCharactersticEvent.Set();
    }

    /// <summary>
    /// The timeout is in seconds and is turned into milliseconds for WaitOne. For example, a
    /// timeout of 5 waits 5000 ms. Both events are reset before the write is issued so that a
    /// callback from an earlier request cannot satisfy this one. With a response expected, a
    /// timeout returns (false, null).
    /// </summary>
    public async Task<(bool success, byte[]? result)> WriteCharacteristics(BluetoothGattCharacteristic characteristic, byte[] bytesToWrite, bool isResponseExpected, int timeout)
    {
        bool result = characteristic.SetValue(bytesToWrite);
        if (!result) return (false, null);

        writeCharactersticEvent.Reset();

        updateCharactersticEvent.Reset();
        result = await Task.Run(() => bleGatt.WriteCharacteristic(characteristic));

        if (!result) return (false, null);

        bool replyReceived = true;
        if (isResponseExpected)
        {

            replyReceived = updateCharactersticEvent.WaitOne(timeout * 1000);
        }
        else
        {
            writeCharactersticEvent.WaitOne(timeout * 1000);
        }

        if (!replyReceived) return (false, null);

        // Without an expected reply, the result is true even when the wait timed out, and data may be a stale or null buffer.
        return (true, data);
    }

    /// <summary>
    /// The bool only says whether the read started; a timeout still returns true. The value itself
    /// is read from the returned characteristic object, which is the one passed in.
    /// </summary>
    public Task<(bool result, BluetoothGattCharacteristic? characteristic)> ReadCharacteristic(BluetoothGattCharacteristic characteristic)
    {
        return Task.Run(() =>
        {
            readCharcteristicEvent.Reset();

            var result = bleGatt.ReadCharacteristic(characteristic);
            if (!result)
            {
                return (result, characteristic);
            }

            readCharcteristicEvent.WaitOne(new TimeSpan(0, 0, readChacteristicWaitTime));
            return (result, characteristic);
        });
    }

    /// <summary>
    /// Status is not checked, so a failed read also releases the waiter.
    /// </summary>
    public override void OnCharacteristicRead(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic, [Android.Runtime.GeneratedEnum] GattStatus status)
    {
        base.OnCharacteristicRead(gatt, characteristic, status);
        readCharcteristicEvent.Set();
    }

    /// <summary>
    /// This only enables local notification delivery through SetCharacteristicNotification; no
    /// descriptor is written here.
    /// </summary>
    public bool EnableNotification(BluetoothGattCharacteristic gattCharacteristic)
    {
        gattCharacteristic.WriteType = GattWriteType.Default;
        var result = bleGatt.SetCharacteristicNotification(gattCharacteristic, true);
        if (!result) return false;

        _logger.Debug($"AndroidBLECallback.EnableNotification : Enabled notification for characteristics <{gattCharacteristic.Uuid}>");
        return true;
    }

    /// <summary>
    /// The id is upper-cased before a prefix match, so a full lower-case UUID starting with
    /// "00002a28" matches OperatingSystemVersion.
    /// </summary>
    public bool IsKnownProperty(string id)
    {
        return _knownProperties.Any(p => id.ToUpper().StartsWith(p.Value));
    }

    public DeviceRawProperty GetRawProperty(string id)
    {
        // With no match, FirstOrDefault yields a default pair, so the key is
        // default(DeviceRawProperty). Callers need IsKnownProperty to tell that case apart.
        return _knownProperties.FirstOrDefault(p => id.ToUpper().StartsWith(p.Value)).Key;
    }

    public void AddCharacteristic(string id, BluetoothGattCharacteristic characteristic)
    {
        // On a duplicate id, the first stored characteristic is kept and the new one is dropped.
        _characteristic.TryAdd(id, characteristic);
    }

    public BluetoothGattCharacteristic? GetCharacteristic(string id)
    {
        BluetoothGattCharacteristic? characteristic = null;
        _characteristic.TryGetValue(id, out characteristic);

        return characteristic;
    }

    public void ClearCharacteristics()
    {
        _characteristic.Clear();
    }
    /// <summary>
    /// A disabled adapter is reported as PoweredOff whatever state arrives. The result updates the
    /// shared info, the enabled flag (true only for Ready), event subscribers and the published
    /// message, in that order.
    /// </summary>
    public void OnStateChanged(State state)
    {
        BLEState eventState = BLEState.Unknown;
        if (!BLEAdapter.IsEnabled)
        {
            eventState = BLEState.PoweredOff;
        }
        else
        {
            eventState = state.ToBLEState();
        }

        _bleInfo.CurrentState = eventState;

        IsBluetoothEnabled = eventState == BLEState.Ready;
        BluetoothStateChanged?.Invoke(this, eventState);
        _logger.Debug($"Bluetooth State: {state}");
        PublishBleStateChangeMessage(eventState);
    }

    private void PublishBleStateChangeMessage(BLEState newBleState)
    {
        UtilityMethods.PublishNotification(
            new Platform.BLE.BLEStateChangeMessage
            {
                State = newBleState
            }
        );
    }
}
