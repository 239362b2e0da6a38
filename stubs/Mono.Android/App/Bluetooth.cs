// Stand-in of the Android platform (Mono.Android): android.bluetooth and android.bluetooth.le.
// This machine has no Bluetooth radio for the app: the adapter is on, its scans find no device and no
// GATT connection opens (ConnectGatt returns null), so the app's own mock scanner is the way to see loggers.
using System;
using System.Collections.Generic;
using Android.Bluetooth.LE;
using Android.Content;
using Android.Runtime;

namespace Android.Bluetooth {
	public enum State { Off = 10, TurningOn = 11, On = 12, TurningOff = 13 }

	public enum GattStatus { Success = 0, Failure = 257 }

	public enum ProfileState { Disconnected = 0, Connecting = 1, Connected = 2, Disconnecting = 3 }

	public enum GattWriteType { NoResponse = 1, Default = 2, Signed = 4 }

	/// <summary>The phone's one Bluetooth adapter.</summary>
	public sealed partial class BluetoothAdapter : Java.Lang.Object {
		public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
		public const string ExtraState = "android.bluetooth.adapter.extra.STATE";

		static readonly BluetoothAdapter adapter = new BluetoothAdapter ();
		readonly List<ILeScanCallback> leScans = new List<ILeScanCallback> ();

		BluetoothAdapter () { }

		public static BluetoothAdapter DefaultAdapter => adapter;

		public State State { get; private set; } = State.On;
		public bool IsEnabled => State == State.On;
		public BluetoothLeScanner BluetoothLeScanner { get; } = new BluetoothLeScanner ();

		/// <summary>Turns the adapter on and tells the receivers of ActionStateChanged.</summary>
		public bool Enable () => SetState (State.On);

		/// <summary>
		/// Android turns the radio off asynchronously and broadcasts TurningOff before Off. This
		/// stub jumps straight to Off and sends a single broadcast with that state.
		/// </summary>
		public bool Disable () => SetState (State.Off);

		bool SetState (State state)
		{
			if (State == state)
				return false;
			State = state;
			var intent = new Intent (ActionStateChanged);
			intent.PutExtra (ExtraState, (int) state);
			Android.App.Application.Context.SendBroadcast (intent);
			return true;
		}

		/// <summary>
		/// Android reports each device it finds through OnLeScan. This stub only keeps the callback
		/// and never calls it, so a scan stays empty.
		/// </summary>
		public bool StartLeScan (ILeScanCallback callback)
		{
			if (!IsEnabled)
				return false;
			lock (leScans)
				leScans.Add (callback);
			return true;
		}

		public void StopLeScan (ILeScanCallback callback)
		{
			lock (leScans)
				leScans.Remove (callback);
		}

		public interface ILeScanCallback : IJavaObject {
			void OnLeScan (BluetoothDevice device, int rssi, byte[] scanRecord);
		}
	}

	public sealed partial class BluetoothManager : Java.Lang.Object {
		public BluetoothAdapter Adapter => BluetoothAdapter.DefaultAdapter;
	}

	/// <summary>A remote device that a scan reported.</summary>
	public sealed partial class BluetoothDevice : Java.Lang.Object {
		public BluetoothDevice (string address, string name) { Address = address; Name = name; }
		public string Address { get; }
		public string Name { get; }

		/// <summary>No radio here reaches the device: no GATT client opens.</summary>
		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback) => null;
	}

	/// <summary>The GATT client of one connection.</summary>
	public sealed partial class BluetoothGatt : Java.Lang.Object {
		public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService> ();
		/// <summary>
		/// On Android, Disconnect is answered by OnConnectionStateChange. Here both Disconnect and
		/// Close do nothing, and no callback follows.
		/// </summary>
		public void Disconnect () { }
		public void Close () { }
		/// <summary>
		/// Android returns true once it has started the operation and later reports the result
		/// through BluetoothGattCallback. These stubs return false and call nothing back, so every
		/// GATT operation appears refused.
		/// </summary>
		public bool DiscoverServices () => false;
		public bool WriteDescriptor (BluetoothGattDescriptor descriptor) => false;
		public bool WriteCharacteristic (BluetoothGattCharacteristic characteristic) => false;
		public bool ReadCharacteristic (BluetoothGattCharacteristic characteristic) => false;
		public bool SetCharacteristicNotification (BluetoothGattCharacteristic characteristic, bool enable) => false;
	}

	/// <summary>Receives the results of GATT operations.</summary>
	public abstract partial class BluetoothGattCallback : Java.Lang.Object {
		public virtual void OnConnectionStateChange (BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState) { }
		public virtual void OnServicesDiscovered (BluetoothGatt gatt, [GeneratedEnum] GattStatus status) { }
		public virtual void OnDescriptorWrite (BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status) { }
		public virtual void OnCharacteristicWrite (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status) { }
		public virtual void OnCharacteristicChanged (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) { }
		public virtual void OnCharacteristicRead (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status) { }
	}

	public partial class BluetoothGattService : Java.Lang.Object {
		public BluetoothGattService (Java.Util.UUID uuid) { Uuid = uuid; }
		public Java.Util.UUID Uuid { get; }
		public IList<BluetoothGattCharacteristic> Characteristics { get; } = new List<BluetoothGattCharacteristic> ();
	}

	public partial class BluetoothGattCharacteristic : Java.Lang.Object {
		byte[] value;
		public BluetoothGattCharacteristic (Java.Util.UUID uuid, BluetoothGattService service) { Uuid = uuid; Service = service; }
		public Java.Util.UUID Uuid { get; }
		public BluetoothGattService Service { get; }
		public GattWriteType WriteType { get; set; } = GattWriteType.Default;
		public IList<BluetoothGattDescriptor> Descriptors { get; } = new List<BluetoothGattDescriptor> ();
		public bool AddDescriptor (BluetoothGattDescriptor descriptor)
		{
			if (!Descriptors.Contains (descriptor))
				Descriptors.Add (descriptor);
			return true;
		}
		public byte[] GetValue () => value;
		public bool SetValue (byte[] value) { this.value = value; return true; }
		/// <summary>The value from offset as UTF-8 text.</summary>
		public string GetStringValue (int offset) => value == null || offset > value.Length ? null : System.Text.Encoding.UTF8.GetString (value, offset, value.Length - offset);
	}

	public partial class BluetoothGattDescriptor : Java.Lang.Object {
		/// <summary>The value that switches notifications on in a Client Characteristic Configuration descriptor.</summary>
		public static IList<byte> EnableNotificationValue => new byte[] { 0x01, 0x00 };
		byte[] value;
		public BluetoothGattDescriptor (Java.Util.UUID uuid) { Uuid = uuid; }
		public Java.Util.UUID Uuid { get; }
		public byte[] GetValue () => value;
		public bool SetValue (byte[] value) { this.value = value; return true; }
	}
}

namespace Android.Bluetooth.LE {
	public enum ScanFailure { AlreadyStarted = 1, ApplicationRegistrationFailed = 2, InternalError = 3, FeatureUnsupported = 4 }

	public enum ScanCallbackType { AllMatches = 1, FirstMatch = 2, MatchLost = 4 }

	public enum ScanMode { Opportunistic = -1, LowPower = 0, Balanced = 1, LowLatency = 2 }

	/// <summary>Starts and stops scans; with no radio here a scan reports no device.</summary>
	public sealed partial class BluetoothLeScanner : Java.Lang.Object {
		readonly List<ScanCallback> scans = new List<ScanCallback> ();
		internal BluetoothLeScanner () { }
		public void StartScan (ScanCallback callback) { lock (scans) scans.Add (callback); }
		/// <summary>
		/// The filters and settings are dropped, where Android would match results against the
		/// filters and scan in the given mode.
		/// </summary>
		public void StartScan (IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback) => StartScan (callback);
		public void StopScan (ScanCallback callback) { lock (scans) scans.Remove (callback); }
	}

	public abstract partial class ScanCallback : Java.Lang.Object {
		public virtual void OnScanFailed ([GeneratedEnum] ScanFailure errorCode) { }
		public virtual void OnScanResult ([GeneratedEnum] ScanCallbackType callbackType, ScanResult result) { }
		public virtual void OnBatchScanResults (IList<ScanResult> results) { }
	}

	public sealed partial class ScanResult : Java.Lang.Object {
		public ScanResult (BluetoothDevice device, ScanRecord scanRecord, int rssi) { Device = device; ScanRecord = scanRecord; Rssi = rssi; }
		public BluetoothDevice Device { get; }
		public ScanRecord ScanRecord { get; }
		public int Rssi { get; }
	}

	/// <summary>The advertisement data of a scan result, read as its length-type-value structures.</summary>
	public sealed partial class ScanRecord : Java.Lang.Object {
		readonly byte[] bytes;
		public ScanRecord (byte[] bytes) { this.bytes = bytes ?? Array.Empty<byte> (); }
		public byte[] GetBytes () => bytes;

		/// <summary>The manufacturer data (type 0xFF) of the given company, without the company id.</summary>
		public byte[] GetManufacturerSpecificData (int manufacturerId)
		{
			for (int i = 0; i + 1 < bytes.Length && bytes [i] != 0; i += bytes [i] + 1) {
				int length = bytes [i];
				if (bytes [i + 1] == 0xFF && length >= 3 && i + length < bytes.Length && (bytes [i + 2] | bytes [i + 3] << 8) == manufacturerId) {
					var data = new byte [length - 3];
					Array.Copy (bytes, i + 4, data, 0, data.Length);
					return data;
				}
			}
			return null;
		}
	}

	public sealed partial class ScanFilter : Java.Lang.Object {
		public Android.OS.ParcelUuid ServiceUuid { get; private set; }

		public sealed partial class Builder : Java.Lang.Object {
			Android.OS.ParcelUuid serviceUuid;
			public Builder SetServiceUuid (Android.OS.ParcelUuid serviceUuid) { this.serviceUuid = serviceUuid; return this; }
			public ScanFilter Build () => new ScanFilter { ServiceUuid = serviceUuid };
		}
	}

	public sealed partial class ScanSettings : Java.Lang.Object {
		public ScanMode ScanMode { get; private set; }

		public sealed partial class Builder : Java.Lang.Object {
			ScanMode scanMode;
			public Builder SetScanMode (ScanMode scanMode) { this.scanMode = scanMode; return this; }
			public ScanSettings Build () => new ScanSettings { ScanMode = scanMode };
		}
	}
}
