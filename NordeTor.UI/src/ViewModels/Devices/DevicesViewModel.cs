/*
 * Drives the device discovery screen. It decides from Bluetooth state, location permission and the
 * location service which single message, scanning animation or device list the view shows, and
 * starts or stops discovery to match. Five messenger subscriptions made in the constructor last
 * for the object's life, while the device-data and connection-state handlers exist only between
 * OnAppearing and OnDisAppearing. ManageLocationPermissionsStatus is the central path: appearing,
 * the Bluetooth, location and permission messages, and the enable-Bluetooth command all re-run it.
 * Discovered devices come in through DeviceDataChangeMessage, and a successful connection removes
 * the device from both lists before navigating to the details page.
 */
namespace NordeTor.UI.ViewModels.Devices
{
	using global::LorraVex;
	using global::LorraVex.Common;
	using global::LorraVex.Devices;
	using global::LorraVex.Devices.Connection;
	using global::LorraVex.Devices.Manager;
	using global::LorraVex.Platform;
	using LightInject;
	using NordeTor.BL.Helpers;
	using NordeTor.BL.Interfaces;
	using NordeTor.BL.Messages;
	using NordeTor.BL.Models;
	using NordeTor.UI.Interfaces;
	using NordeTor.UI.Resources;
	using NordeTor.UI.Services.NavigationService;
	using NordeTor.UI.Services.PermissionService;
	using NordeTor.UI.Utilities;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Input;
	using Xamarin.Forms;
	using Command = NordeTor.UI.Utilities.Command;
	using Device = Xamarin.Forms.Device;

	public class DevicesViewModel : BaseDevicesViewModel, IDevicesViewModel
	{
		private readonly IDeviceService _deviceService;
		private readonly IPermissionService _permissionService;
		private readonly IPlatformService _platformService;
		private readonly IPlatformInfo _platformInfo;
		private bool _isBluetoothDisbled = false;
		private bool _shouldShowLocationDisbledMessage = false;
		private bool _shouldShowBluetoothDisabledMessage = false;
		private DevicesBulkConfigurationViewModel _devicesBulkConfigurationViewModel;
		private string _grantLocationPermissionsMessage;
		private string _rationaleLocationPermissionsMessage;
		private bool isScanning = false;
		/// <summary>
		/// Starts true so the grant-permission message stays hidden until the first status check
		/// finds the permission missing.
		/// </summary>
		private bool isPermissionGiven = true;
		private bool _isLocationDisbled = false;

		private ObservableCollection<string> _groups;
		private bool _showLocationPermissionRationale;
		private bool _shouldShowGrantPermissionMessage;
		private bool _isConnectingToDevice;

		public string GrantLocationPermissionsMessage { get => _grantLocationPermissionsMessage; set => SetProperty(ref _grantLocationPermissionsMessage, value); }
		public string RationaleLocationPermissionsMessage { get => _rationaleLocationPermissionsMessage; set => SetProperty(ref _rationaleLocationPermissionsMessage, value); }
		public ObservableCollection<string> Groups { get => _groups; set => SetProperty(ref _groups, value); }
		public bool IsScanning { get => isScanning; set => SetProperty(ref isScanning, value); }
		public bool IsPermissionGiven { get => isPermissionGiven; set => SetProperty(ref isPermissionGiven, value); }
		public bool ShowLocationPermissionRationale { get => _showLocationPermissionRationale; set => SetProperty(ref _showLocationPermissionRationale, value); }
		public bool IsLocationDisbled { get => _isLocationDisbled; set => SetProperty(ref _isLocationDisbled, value); }
		public bool ShouldShowLocationDisbledMessage { get => _shouldShowLocationDisbledMessage; set => SetProperty(ref _shouldShowLocationDisbledMessage, value); }
		public bool IsBluetoothDisabled { get => _isBluetoothDisbled; set => SetProperty(ref _isBluetoothDisbled, value); }
		public bool ShouldShowBluetoothDisbledMessage { get => _shouldShowBluetoothDisabledMessage; set => SetProperty(ref _shouldShowBluetoothDisabledMessage, value); }
		public bool ShouldShowGrantPermissionMessage { get => _shouldShowGrantPermissionMessage; set => SetProperty(ref _shouldShowGrantPermissionMessage, value); }
		public bool IsConnectingToDevice { get => _isConnectingToDevice; set => SetProperty(ref _isConnectingToDevice, value); }

		public ICommand GrantPermissionCommand { get; set; }
		public ICommand OpenLocationSettingsCommand { get; set; }
		public ICommand OpenLocationPermissionsSettingsCommand { get; set; }
		public ICommand EnableBluetoothCommand { get; set; }

		public TaskCompletionSource<Tuple<bool, bool>> permissionCompletionSource { get; private set; }
		public bool IPermissionShown { get; set; }
		public DevicesBulkConfigurationViewModel DevicesBulkConfigurationViewModel { get => _devicesBulkConfigurationViewModel; set => SetProperty(ref _devicesBulkConfigurationViewModel, value); }

		public DevicesViewModel(IDeviceService deviceService,
			IFilterService filterService,
			IPermissionService permissionService,
			IPlatformService platformService,
			IKeyboardService keyboardService) : base(filterService, keyboardService)
		{
			_deviceService = deviceService;
			_permissionService = permissionService;
			_platformService = platformService;

			// Resolved from NorsaFen.Current rather than injected; it is used only to test for iOS
			// in the two permission helpers.
			_platformInfo = NorsaFen.Current.GetInstance<IPlatformInfo>();
			ApplicationLogger._LogInfo(this, "Subscribing for messages => ApplicationSettingsChangedMessage and PermissionStateChangedMessage", ".ctor");
			// None of these five subscriptions is removed in this class, unlike the two added in
			// OnAppearing.
			GalraLio.AppMessenger.Subscribe<ApplicationSettingsChangedMessage>(ApplicationSettings_Chaged);
			GalraLio.AppMessenger.Subscribe<PermissionStateChangedMessage>(PermissionStateChanged_Handler);
			GalraLio.AppMessenger.Subscribe<BluetoothStateChangedMessage>(BluetoothStateChanged);
			GalraLio.AppMessenger.Subscribe<LocationStateChangedMessage>(LocationStateChanged);
			GalraLio.AppMessenger.Subscribe<ClosingDeviceConnectionMessage>(OnClosingDeviceConnection);

			GrantPermissionCommand = new Command(GrantPermission);
			OpenLocationSettingsCommand = new Command(OpenLocationSettings);
			OpenLocationPermissionsSettingsCommand = new Command(OpenLocationPermissionsSettings);

			// After asking the platform to enable Bluetooth, the full status check runs again so
			// the view can leave the Bluetooth-disabled message if the state has already changed.
			EnableBluetoothCommand = new Command(
			async (obj) =>
			{
				_platformService.EnableBluetooth();
				await ManageLocationPermissionsStatus();
			});

			var appService = NorsaFen.Current.GetInstance<INordeTorService>();
			// The application name is substituted into each localized format string once, at
			// construction.
			GrantLocationPermissionsMessage = string.Format(AppResources.MessageGrantLocationPermissions, appService.ApplicationName);
			RationaleLocationPermissionsMessage = string.Format(AppResources.MessageRationaleLocationPermissions, appService.ApplicationName);
		}

		#region Filtering_Sorting Related

		/// <summary>
		/// Runs on a thread-pool thread. Filters are rebuilt from defaults, and if saved filters
		/// exist every selection is cleared, including the default "All", before reselecting by
		/// display name. Example: saved [Gateways, Favorite] leaves All unselected and those two
		/// selected. Because matching uses the localized display name, a saved filter whose name
		/// matches no default selects nothing.
		/// </summary>
		protected override Task InitializeFilters()
		{
			return Task.Run(() =>
			{
				Filters = GetFiltersForDevices();
				if (Preferences.CurrentFilters != null && Preferences.CurrentFilters.Count > 0)
				{
					Filters.ToList().ForEach(x => x.IsSelected = false);
					foreach (var filter in Filters)
					{
						foreach (var currentFilter in Preferences.CurrentFilters)
						{
							if (filter.Data.DisplayName.Equals(currentFilter.Data.DisplayName))
							{
								filter.IsSelected = true;
							}
						}
					}
				}
				// A non-empty saved ordering is reused as-is; otherwise the defaults apply, where
				// discovery time is preselected.
				OrderbyItems = Preferences.CurrentOrderByItems != null && Preferences.CurrentOrderByItems.Count > 0 ? Preferences.CurrentOrderByItems : GetOrderByFilterList();
				SetOrderByAndFilterText();
			});
		}

		/// <summary>
		/// Every entry is exclusive and carries a property path, some nested such as
		/// Device.SerialNumber. Discovery time (StateChangedTime) is the one selected by default.
		/// </summary>
		protected override List<SelectableData<OrderByMenuItem>> GetOrderByFilterList()
		{
			return new List<SelectableData<OrderByMenuItem>>() {
				new SelectableData<OrderByMenuItem>(){Data = new OrderByMenuItem() { DisplayString = AppResources.Option_Name, PropertyName = "DeviceName"}, IsExclusive = true, IsSelected= false},
				new SelectableData<OrderByMenuItem>(){Data = new OrderByMenuItem() { DisplayString = AppResources.Option_Group, PropertyName = "Group"}, IsExclusive = true, IsSelected= false},
				new SelectableData<OrderByMenuItem>(){Data = new OrderByMenuItem() { DisplayString = AppResources.Option_SerialNumber, PropertyName = "Device.SerialNumber"}, IsExclusive = true, IsSelected= false},
				new SelectableData<OrderByMenuItem>(){Data = new OrderByMenuItem() { DisplayString = AppResources.Option_Model, PropertyName = "Device.DeviceName"}, IsExclusive = true, IsSelected= false},
				new SelectableData<OrderByMenuItem>(){Data = new OrderByMenuItem() { DisplayString = AppResources.Option_DiscoveryTime, PropertyName = "StateChangedTime"}, IsExclusive = true, IsSelected= true},
			};
		}

		/// <summary>
		/// Only "All" is exclusive and preselected; the rest are non-exclusive. Gateways and
		/// Loggers are complements on Device.IsGateway, and Ungrouped matches a null or empty
		/// Group.
		/// </summary>
		protected override ObservableCollection<SelectableData<Filter>> GetFiltersForDevices()
		{
			return new ObservableCollection<SelectableData<Filter>>() {
				new SelectableData<Filter>(){Data = new Filter(){Id=1, DisplayName = AppResources.LabelAll, Predicate = x => true}, IsSelected = true, IsExclusive = true},
				new SelectableData<Filter>(){Data = new Filter(){Id=2, DisplayName = AppResources.LabelGateways, Predicate = x=> x.Device.IsGateway}, IsSelected = false, IsExclusive= false},
				new SelectableData<Filter>(){Data = new Filter(){Id=3, DisplayName = AppResources.LabelLoggers, Predicate = x => !x.Device.IsGateway }, IsSelected = false, IsExclusive= false},
				new SelectableData<Filter>(){Data = new Filter(){Id=4, DisplayName = AppResources.LabelFavorite, Predicate = x => x.IsFavourite}, IsSelected = false, IsExclusive = false},
				new SelectableData<Filter>(){Data = new Filter(){Id=5, DisplayName = AppResources.LabelMyDevices, Predicate = MyDevicesPredicate}, IsSelected = false, IsExclusive = false},
				new SelectableData<Filter>(){Data = new Filter(){Id=6, DisplayName = AppResources.LabelUngrouped, Predicate = x => string.IsNullOrEmpty(x.Group)}, IsSelected = false, IsExclusive = false},
			};
		}

		#endregion Filtering_Sorting Related

		/// <summary>
		/// Rebuilds the filtered list from Devices and reorders it off the UI thread when a
		/// connection is closing.
		/// </summary>
		private void OnClosingDeviceConnection(ClosingDeviceConnectionMessage obj)
		{
			Task.Run(async () =>
			{
				PerformOrderBy(await GetFilteredDevices(Devices, Filters));
			});
		}

		protected virtual void LocationStateChanged(LocationStateChangedMessage obj)
		{
			// Started without awaiting; the handler returns at once.
			CommandUtility.SafeFireAndForget(ManageLocationPermissionsStatus());
		}

		/// <summary>
		/// When Bluetooth turns off, Devices is cleared on the calling thread and FilteredDevices
		/// on the main thread. The following status check then shows the Bluetooth-disabled
		/// message.
		/// </summary>
		protected virtual void BluetoothStateChanged(BluetoothStateChangedMessage obj)
		{
			if (!obj.IsBluetoothEnabled)
			{
				Devices.Clear();
				Device.BeginInvokeOnMainThread(() => FilteredDevices.Clear());
			}
			ApplicationLogger._LogInfo(this, $"Bluetooth State: {obj.IsBluetoothEnabled}", nameof(BluetoothStateChanged));
			CommandUtility.SafeFireAndForget(ManageLocationPermissionsStatus());
		}

		/// <summary>
		/// Besides stopping the service, both collections are replaced with new empty ones, so the
		/// list starts fresh on the next discovery.
		/// </summary>
		public virtual void StopDiscovery()
		{
			_deviceService.StopDiscovery();
			ResetDevices();
		}

		/// <summary>
		/// async void, so callers cannot await it. Discovery starts only when location permission
		/// is granted, which the helper always reports on iOS; otherwise nothing happens.
		/// </summary>
		public virtual async void StartDiscovery()
		{
			var hasLocationPermission = await GetLocationPermissionCurrentStatusAsync() == AppPermissionStatus.Granted;

			if (hasLocationPermission)
			{
				_deviceService.StartDiscovery();
				IsConnectingToDevice = false;
			}
		}

		/// <summary>
		/// Updates are dropped while Bluetooth is off, so late discovery messages cannot refill the
		/// list that BluetoothStateChanged cleared.
		/// </summary>
		protected void DeviceServiceDevicesUpdated(DeviceDataChangeMessage obj)
		{
			if (!_platformService.IsBluetoothEnabled())
				return;

			GenerateDeviceInfoView<IDeviceInfo>(obj.DiscoveredDevices);
		}

		/// <summary>
		/// The request result is stored, but StartDiscovery queries the status again itself, so a
		/// denied request simply starts nothing.
		/// </summary>
		public async void GrantPermission(object obj)
		{
			ApplicationLogger._LogInfo(this, "Requesting Location Permission", nameof(GrantPermission));
			IsPermissionGiven = await RequestLocationPermissionAsync();
			StartDiscovery();
		}

		/// <summary>
		/// Both collections are swapped together while holding lockFilteredList.
		/// </summary>
		protected void ResetDevices()
		{
			lock (lockFilteredList)
			{
				IsScanning = false;
				Devices = new ObservableCollection<IDeviceInfo>();
				FilteredDevices = new ObservableCollection<IDeviceInfo>();
			}
		}

		/// <summary>
		/// Decision order: a connected device or a non-empty filtered list shows the list; an
		/// active Bluetooth, location or permission message leaves the flags alone; empty search
		/// text shows the scanning animation; otherwise the search found nothing.
		/// </summary>
		protected override void ShouldShowScanningAnimation()
		{
			ShowNoDeviceFoundMessage = false;

			//means connection has been done and we have same device even if we continue discovering
			if (_deviceService.ConnectedDevice != null)
			{
				ShouldShowDevicesList = true;
				IsScanning = false;
				return;
			}

			if (FilteredDevices.Any())
			{
				ShouldShowDevicesList = true;
				IsScanning = false;
				return;
			}

			// Returns leaving ShouldShowDevicesList and IsScanning as
			// ManageLocationPermissionsStatus set them (both false), so the message stays visible.
			if (ShouldShowBluetoothDisbledMessage || ShouldShowLocationDisbledMessage || ShouldShowGrantPermissionMessage)
				return;

			if (string.IsNullOrEmpty(SearchText))
			{
				ShouldShowDevicesList = false;
				IsScanning = true;
				return;
			}

			ShowNoDeviceFoundMessage = true;
			// Example: search text "abc", only the Gateways filter selected and an empty list
			// gives MessageNoGatewaysFound; any other filter text gives the generic message.
			NoDevicesFoundMessage = SelectedFiltersInText == AppResources.LabelGateways ? AppResources.MessageNoGatewaysFound : AppResources.MessageNoDevicesFound;
			ShouldShowDevicesList = false;
			IsScanning = false;
		}

		/// <summary>
		/// async void. Order: base first, then the handlers are subscribed, then any open details
		/// connection is closed before the status check starts discovery again.
		/// </summary>
		public async override void OnAppearing()
		{
			base.OnAppearing();

			ApplicationLogger._LogInfo(this, "Registering Handlers for => DeviceConnectionStateChangedMessege, DeviceDataChangeMessage", nameof(OnAppearing));
			GalraLio.AppMessenger.Subscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChanged_Handler);
			GalraLio.AppMessenger.Subscribe<DeviceDataChangeMessage>(DeviceServiceDevicesUpdated);

			var deviceDetailsViewModel = Bootstrapper.Container.GetInstance<DeviceDetailsViewModel>();
			await deviceDetailsViewModel.CloseConnection();
			IsConnectingToDevice = false;
			CommandUtility.SafeFireAndForget(ManageLocationPermissionsStatus());

			// Created once and kept across later appearances; GetDeviceInfo relies on it existing.
			if (DevicesBulkConfigurationViewModel == null)
				DevicesBulkConfigurationViewModel = new DevicesBulkConfigurationViewModel(this);
		}

		/// <summary>
		/// Removing these two handlers stops list updates and connection handling while the page is
		/// hidden; the constructor subscriptions stay active.
		/// </summary>
		public override void OnDisAppearing()
		{
			base.OnDisAppearing();

			ApplicationLogger._LogInfo(this, $"{nameof(DevicesViewModel)} => {nameof(OnDisAppearing)}", nameof(OnDisAppearing));
			ApplicationLogger._LogInfo(this, "UnRegistering Handlers for => DeviceConnectionStateChangedMessege, DeviceDataChangeMessage", nameof(OnDisAppearing));
			GalraLio.AppMessenger.Unsubscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChanged_Handler);
			GalraLio.AppMessenger.Unsubscribe<DeviceDataChangeMessage>(DeviceServiceDevicesUpdated);
			IsConnectingToDevice = false;
		}

		protected virtual void PermissionStateChanged_Handler(PermissionStateChangedMessage obj)
		{
			ApplicationLogger._LogInfo(this, $"{nameof(DevicesViewModel)} => {nameof(PermissionStateChanged_Handler)} is getting executed", nameof(PermissionStateChanged_Handler));

			// Only results that include Location trigger a re-check, which runs on a thread-pool
			// thread.
			if (obj.PermissionResult.ContainsKey(AppPermission.Location))
			{
				Task.Run(async () =>
				{
					await ManageLocationPermissionsStatus();
				});
			}
		}

		/// <summary>
		/// iOS is treated as always granted without calling the permission service.
		/// </summary>
		private async Task<AppPermissionStatus> GetLocationPermissionCurrentStatusAsync()
		{
			return _platformInfo.CurrentPlatform == Platform.iOS ? AppPermissionStatus.Granted
				:
				 await _permissionService.CurrentPermissionStatus(AppPermission.Location);
		}

		/// <summary>
		/// On iOS no prompt is shown and true is returned directly.
		/// </summary>
		private async Task<bool> RequestLocationPermissionAsync()
		{
			return _platformInfo.CurrentPlatform == Platform.iOS ? true :
				await _permissionService.RequestPermissionAsync(AppPermission.Location);
		}

		/// <summary>
		/// Checks run in order: Bluetooth, permission, location service. The first failing check
		/// shows exactly one message, hides the list and returns. If all pass, messages are
		/// cleared, the animation state is recomputed and discovery starts. A missing permission
		/// stops discovery and empties the collections.
		/// </summary>
		public async Task ManageLocationPermissionsStatus()
		{
			IsScanning = false;

			IsBluetoothDisabled = !_platformService.IsBluetoothEnabled();
			if (IsBluetoothDisabled)
			{
				ShouldShowBluetoothDisbledMessage = true;
				ShouldShowDevicesList = false;
				ShouldShowLocationDisbledMessage = false;
				ShouldShowGrantPermissionMessage = false;
				ShowNoDeviceFoundMessage = false;
				return;
			}

			// Every flag is reset before awaiting the permission status, so a stale message is not
			// left on screen during the await.
			ShouldShowBluetoothDisbledMessage = false;
			ShouldShowDevicesList = false;
			ShouldShowLocationDisbledMessage = false;
			ShouldShowGrantPermissionMessage = false;
			ShowNoDeviceFoundMessage = false;

			var permissionStatus = await GetLocationPermissionCurrentStatusAsync();
			IsPermissionGiven = permissionStatus == AppPermissionStatus.Granted;

			if (IsPermissionGiven)
			{
				var isLocationOn = _platformService.IsLocationServiceEnabled();

				IsLocationDisbled = !isLocationOn;
				if (IsLocationDisbled)
				{
					ApplicationLogger._LogInfo(this, "Location service is Off, hiding Devices list", nameof(ManageLocationPermissionsStatus));
					ShouldShowLocationDisbledMessage = true;
					ShouldShowBluetoothDisbledMessage = false;
					ShouldShowDevicesList = false;
					ShouldShowGrantPermissionMessage = false;
					ShowNoDeviceFoundMessage = false;
					return;
				}
				ShouldShowLocationDisbledMessage = false;
				ShouldShowBluetoothDisbledMessage = false;
				ShouldShowGrantPermissionMessage = false;
				ShowNoDeviceFoundMessage = false;
				// This runs before discovery starts, so with an empty list and no search text the
				// scanning animation appears first.
				ShouldShowScanningAnimation();
				StartDiscovery();
			}
			else
			{
				ShouldShowGrantPermissionMessage = !isPermissionGiven;
				ApplicationLogger._LogInfo(this, "No Location permisson, showing location permission rationale", nameof(ManageLocationPermissionsStatus));
				IsScanning = false;
				// The rationale is only queried after the first launch; on the first launch
				// ShowLocationPermissionRationale keeps its previous value.
				if (!Preferences.IsFirstLaunch)
					ShowLocationPermissionRationale = await _permissionService.ShouldShowRationale(AppPermission.Location);
				StopDiscovery();
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. A Units change refreshes each shown device; a
		/// ConnectedDevices change re-filters and reorders, then offers each device's group to the
		/// filter list.
		/// </summary>
		private void ApplicationSettings_Chaged(ApplicationSettingsChangedMessage obj)
		{
			Task.Run(async () =>
			{
				if (obj.ChangedProperty == "Units")
				{
					foreach (var device in FilteredDevices)
					{
						device.RefreshData();
					}
				}
				else if (obj.ChangedProperty == "ConnectedDevices")
				{
					var filteredInConnectedDevices = await GetFilteredDevices(Devices, Filters);
					PerformOrderBy(filteredInConnectedDevices);
					foreach (var device in Devices)
					{
						// Devices whose group already matches a filter's display name are skipped.
						if (Filters.Any(f => f.Data.DisplayName.Equals(device.Group)))
							continue;
						AddDeviceGroupToTheFiltersList(device);
					}
				}
			});
		}

		/// <summary>
		/// Matches by native device address; an update for a device not in Devices is ignored.
		/// </summary>
		protected override void OnDeviceUpdate(int deviceToUpdateIndex, IDevice updatedDevice)
		{
			var deviceInfo = Devices.FirstOrDefault(x => x.Device.NativeDevice.DeviceAddress == updatedDevice.NativeDevice.DeviceAddress);
			deviceInfo?.Refresh(updatedDevice);
		}

		protected override IDeviceInfo GetDeviceInfo(IDevice updatedDevice)
		{
			// The container builds the info object from the device.
			var deviceInfo = Bootstrapper.Container.GetInstance<IDevice, IDeviceInfo>(updatedDevice);

			// Each new info object is handed to the bulk configuration view model together with
			// the current filtered list.
			DevicesBulkConfigurationViewModel.Devices = FilteredDevices;
			DevicesBulkConfigurationViewModel.Follow(deviceInfo);

			return deviceInfo;
		}

		/// <summary>
		/// Searches FilteredDevices only, with an ordinal, case-sensitive comparison, so a device
		/// hidden by the current filter is not found.
		/// </summary>
		protected IDeviceInfo FindDeviceInfo(string deviceAdderess)
		{
			var deviceInfo = FilteredDevices.FirstOrDefault(d => d.Device.DeviceAddress.Equals(deviceAdderess));
			return deviceInfo;
		}

		private async void DeviceConnectionStateChanged_Handler(DeviceConnectionStateChangedMessege obj)
		{
			// Runs on the main thread because it changes bound collections and shows dialogs.
			Device.BeginInvokeOnMainThread(async () =>
			{

				// A connection that succeeded and is connected opens the details page; a bare
				// AUTHENTICATION_FAILED status is handled further down with a password prompt.
				if (obj.Status == STATUS_CODES.SUCCESS && obj.SubStatus == STATUS_CODES.CONNECTED)
				{
					IsConnectingToDevice = false;
					// The handler unsubscribes itself once connected, so later status messages are
					// not handled here. It is subscribed again by OnAppearing or by the
					// navigation-failure callback.
					GalraLio.AppMessenger.Unsubscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChanged_Handler);
					var deviceInfo = FindDeviceInfo(obj.Device.DeviceAddress);
					if (deviceInfo != null)
					{
						// A non-empty password is stored in Preferences.LoggerPassword under the
						// serial number, then cleared from the info object.
						if (!string.IsNullOrEmpty(deviceInfo.Password))
							Preferences.LoggerPassword[deviceInfo.SerialNumber] = deviceInfo.Password;

						deviceInfo.Password = string.Empty;
						// The device leaves both lists before navigation and is passed as the
						// navigation parameter.
						FilteredDevices.Remove(deviceInfo);
						Devices.Remove(deviceInfo);
						IsScanning = false;
						ApplicationLogger._LogInfo(this, $"Navigate to the device details page => Device Serial: {deviceInfo?.Device?.SerialNumber}", nameof(DeviceConnectionStateChanged_Handler));

						if (!await NavigationService.NavigateToAsync<DeviceDetailsViewModel>(deviceInfo))
						{
							// When OK is pressed, the callback disconnects the device, restores
							// this handler, hides the dialog and closes the details connection.
							// The connection timer is stopped after the message call returns.
							await DialogService.ShowMessage(AppResources.TitleConnectionError, AppResources.MessageErrorNavigatingNextPage, string.Empty, AppResources.ButtonNameOk, async () =>
							{
								var deviceService = Bootstrapper.Container.GetInstance<IDeviceService>();
								await deviceService.Disconnect(deviceInfo.Device);
								GalraLio.AppMessenger.Subscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChanged_Handler);
								await NavigationService.HideDialog();
								await Bootstrapper.Container.GetInstance<DeviceDetailsViewModel>().CloseConnection();
							});

							deviceInfo.StopConnectionTimer();
						}
					}
				}
				else if (obj.Status == STATUS_CODES.SUCCESS)
				{
					IsConnectingToDevice = false;
					ShouldShowScanningAnimation();
				}
				else if (obj.Status == STATUS_CODES.FAILED || obj.Status == STATUS_CODES.NOT_FOUND || obj.Status == STATUS_CODES.DISCOVERY_TIME_OUT)
				{
					IsConnectingToDevice = false;
					await NavigationService.HideDialog();
					await DialogService.ShowMessage(AppResources.TitleConnectionError, AppResources.ErrorUnableConnectTime, string.Empty, AppResources.ButtonClose);

					IsConnectingToDevice = false;
				}
				else if (obj.Status == STATUS_CODES.AUTHENTICATION_FAILED)
				{
					IsConnectingToDevice = false;
					ApplicationLogger._LogInfo(this, $"Authentication Failed While Connecting To Device {obj.Device.ModelNumber}", nameof(DeviceConnectionStateChanged_Handler));
					await NavigationService.HideDialog();
					// Gateways get only an error. For other devices, the callback finds the device
					// by serial number in FilteredDevices and reopens its password popup.
					if (obj.Device.IsGateway)
						await DialogService.ShowMessage(AppResources.TitleConnectionError, AppResources.ErrorAuthenticateGateway, string.Empty, AppResources.ButtonClose);
					else
						await DialogService.ShowMessage(AppResources.TitleConnectionError, AppResources.ErrorAuthenticateDevice, string.Empty, AppResources.ButtonClose, new Action(async () =>
						{
							var deviceInfo = FilteredDevices.First(x => x.SerialNumber == obj.SerialNumber);
							await deviceInfo.ShowDevicePasswordPopup();
						}));
				}
				else if (obj.Status == STATUS_CODES.CONNECTION_CLOSED)
				{
					// A closed connection is reported only while a connection attempt is in
					// progress.
					if (IsConnectingToDevice)
					{
						IsConnectingToDevice = false;
						await NavigationService.HideDialog();
						await DialogService.ShowMessage(AppResources.TitleConnectionError, AppResources.MessageConnectionClosed, string.Empty, AppResources.ButtonClose);
					}
				}
				else if (obj.Status == STATUS_CODES.NOT_SUPPORTED)
				{
					IsConnectingToDevice = false;
					await NavigationService.HideDialog();
				}
			});
		}

		private void OpenLocationSettings(object obj)
		{
			ApplicationLogger._LogInfo(this, "Navigating to Android Location Settings", nameof(OpenLocationSettings));
			// The call is delegated entirely to the platform service.
			_platformService.OpenLocationSettings();
		}

		private void OpenLocationPermissionsSettings(object obj)
		{
			ApplicationLogger._LogInfo(this, "Navigating to Application Details Page in Android Settings", nameof(OpenLocationPermissionsSettings));
			_platformService.OpenPermissionsSettings();
		}

		public override Task InitializeAsync()
		{
			return base.InitializeAsync();
		}
	}
}
