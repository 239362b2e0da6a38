using System;
using System.Linq;
using System.Collections.Generic;
using LorraVex.Common;
using LorraVex.Bulk;
using LorraVex.Cloud;
using LorraVex.Cloud.Services;
using LorraVex.Cloud.HOBOlink;
using LorraVex.Cloud.InTempVerify;
using LorraVex.Cloud.InTemp;
using LorraVex.Platform;
using LorraVex.Platform.BLE;
using LorraVex.Platform.BLE.Mock;
using LorraVex.Platform.Network;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Sensors;
using LorraVex.Devices.Manager;
using LorraVex.Logs;
using LorraVex.Utilities;
using LorraVex.Firmware;
using LorraVex.Advertisements;
using LorraVex.Cloud.Upload;
using LorraVex.Cloud.Upload.Configuration;
using System.Threading.Tasks;
using System.Timers;
using LightInject;

namespace LorraVex
{
	/// <summary>
	/// Defines the <see cref="NorsaFen" />
	/// </summary>
	public class NorsaFen : INorsaFen
	{
		/// <summary>
		/// Defines the _current
		/// </summary>
		private static NorsaFen _current;

		/// <summary>
		/// Defines the yamlTimer
		/// </summary>
		public Timer yamlTimer;

        /// <summary>
        /// Defines the _firmwareManager
        /// </summary>
        private IFirmwareManager _firmwareManager;

		/// <summary>
		/// Defines the _platformInfo
		/// </summary>
		private readonly IPlatformInfo _platformInfo;

		/// <summary>
		/// Defines the currentSystem
		/// </summary>
		private string currentSystem;

		/// <summary>
		/// Byte lengths of the numbers that logger replies carry.
		/// </summary>
		public const int Int16Len = 2;
		public const int UInt32Len = 4;
		public const int FloatLen = 4;

		/// <summary>
		/// Gets or sets the Launcher
		/// </summary>
		public string Launcher { get; set; }

		/// <summary>
		/// Logger
		/// </summary>
		public ILogger Logger
		{
			get { return Container.GetInstance<ILogger>(); }
		}

		/// <summary>
		/// Gets the DeviceManager
		/// </summary>
		public IDeviceManager DeviceManager { get; private set; }

		/// <summary>
		/// Gets the Current
		/// </summary>
		public static NorsaFen Current
		{
			get
			{
				if (_current == null)
				{
					_current = new NorsaFen();
				}
				return _current;
			}
		}

		/// <summary>
		/// Init
		/// </summary>
		private void Init()
		{
            DeviceManager = GetInstance<IDeviceManager>();

            var _ = Task.Run(() =>
            {
                SensorDefProperties.Instance.PopulateSensorDictionary();  
                DeviceHousekeeping.Instance.StartUpHousekeepingTask();
            });
		}

		/// <summary>
		/// Gets the SDKMode
		/// </summary>
		public SDKMode SDKMode { get; private set; }

		/// <summary>
		/// Gets the SDKUnits
		/// </summary>
		public SDKUnits SDKUnits { get; private set; }

		/// <summary>
		/// Gets the AppUnits
		/// </summary>
		public SDKUnits AppUnits { get; private set; }

		/// <summary>
		/// Gets or sets a value indicating whether MockCXDevice
		/// </summary>
		public static bool MockCXDevice { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether MockMXDevice
		/// </summary>
		public static bool MockMXDevice { get; set; }

		/// <summary>
		/// The Init
		/// </summary>
		/// <param name="mode">The mode<see cref="SDKMode"/></param>
		/// <param name="units">The units<see cref="SDKUnits"/></param>
		/// <param name="launcher">The launcher<see cref="string"/></param>
		/// <returns>The <see cref="INorsaFen"/></returns>
		public INorsaFen Init(SDKMode mode = SDKMode.Light, SDKUnits units = SDKUnits.English, string launcher = "", IResourceService resourceService = null)
		{
			SDKUnits = units;
			SDKMode = mode;
			// The app may hand in its own strings in place of the SDK's.
			if (resourceService != null)
				Container.RegisterInstance(resourceService);

			Current.Launcher = launcher + " " + currentSystem;

			Init();

			return Current;
		}

		/// <summary>
		/// The Subscribe
		/// </summary>
		/// <typeparam name="ILorraVexMessage">.</typeparam>
		/// <param name="handler">The handler<see cref="Action{ILorraVexMessage}"/></param>
		public void Subscribe<ILorraVexMessage>(Action<ILorraVexMessage> handler)
		{
			Messenger.Current.Subscribe(handler);
		}

		/// <summary>
		/// The Unsubscribe
		/// </summary>
		/// <typeparam name="ILorraVexMessage">.</typeparam>
		/// <param name="handler">The handler<see cref="Action{ILorraVexMessage}"/></param>
		public void Unsubscribe<ILorraVexMessage>(Action<ILorraVexMessage> handler)
		{
			Messenger.Current.Unsubscribe(handler);
		}

		/// <summary>
		/// The GetInstance
		/// </summary>
		/// <typeparam name="T">.</typeparam>
		/// <param name="serviceName">The serviceName<see cref="string"/></param>
		/// <returns>The <see cref="T"/></returns>
		public T GetInstance<T>(string serviceName = "")
		{
			return string.IsNullOrEmpty(serviceName) ? Container.GetInstance<T>() : Container.GetInstance<T>(serviceName);
		}

		/// <summary>
		/// The GetAllInstances
		/// </summary>
		/// <typeparam name="T">.</typeparam>
		/// <returns>The <see cref="IEnumerable{T}"/></returns>
		public IEnumerable<T> GetAllInstances<T>()
		{
			return Container.GetAllInstances<T>();
		}

		/// <summary>
		/// Defines the Container
		/// </summary>
		private static IServiceContainer Container = new ServiceContainer();

		/// <summary>
		/// The Bootstrap
		/// </summary>
		/// <param name="bootstrap">The bootstrap<see cref="Action{IServiceContainer}"/></param>
		internal static void Bootstrap(Action<IServiceContainer> bootstrap)
		{
			RegisterCommonServices();
			bootstrap(Container);
		}

		/// <summary>
		/// Gets or sets a value indicating whether UseMockBleImplementation
		/// </summary>
		public static bool UseMockBleImplementation { get; set; }

		/// <summary>
		/// The RegisterCommonServices
		/// </summary>
		private static void RegisterCommonServices()
		{
			if (UseMockBleImplementation) Container.Register<IScanner, MockNativeBleImplementation>("BLE", new PerContainerLifetime());
			if (UseMockBleImplementation) Container.Register<IConnector, MockNativeBleConnector>(new PerContainerLifetime());
			Container.Register<IBulkOperationQueue, BulkOperationQueue>(new PerRequestLifeTime());

			Container.Register<Platform.Devices.BLE.IBLEInfo, BLEInfo>(new PerContainerLifetime());

			Container.Register<IDeviceManager, DeviceManager>(new PerContainerLifetime());

			Container.Register<ILogger, TelnotroDefaultLogger>(new PerContainerLifetime());

			Container.Register<IWebService, WebService>(new PerContainerLifetime());

			Container.Register<IFirmwareManager, FirmwareManager>(new PerContainerLifetime());

			Container.Register<IConfigurationUploadService, ConfigurationUploadService>(new PerContainerLifetime());

			Container.Register<IHttpUploadReadoutService, HttpUploadReadoutService>(new PerContainerLifetime());

			Container.Register<IAccountService, HOBOlinkAccountService>("HOBOlink", new PerContainerLifetime());

			Container.Register<IAccountService, InTempVerifyAccountService>("InTempVerify", new PerContainerLifetime());

			Container.Register<IAccountService, InTempAccountService>("InTemp", new PerContainerLifetime());

			Container.Register<ILoggerService, InTempAccountService>("InTemp", new PerContainerLifetime());

			Container.Register<ILoggerService, InTempVerifyAccountService>("InTempVerify", new PerContainerLifetime());

			Container.Register<ICloudManager, CloudManager>(new PerContainerLifetime());

			Container.Register<AdvertisementDispatcher>(new PerContainerLifetime());

			Container.Register<IUploadService, InTempVerifyUploadService>(new PerContainerLifetime());

			Container.Register<IShipmentService, InTempShipmentService>(new PerContainerLifetime());

			Container.Register<IResourceService, ResourceService>(new PerContainerLifetime());
		}

		/// <summary>
		/// The RegisterService
		/// </summary>
		/// <param name="serviceInterface">The serviceInterface<see cref="Type"/></param>
		/// <param name="serviceImplementor">The serviceImplementor<see cref="Type"/></param>
		public static void RegisterService(Type serviceInterface, Type serviceImplementor)
		{
			Container.Register(serviceInterface, serviceImplementor, new PerContainerLifetime());
		}

		/// <summary>
		/// The RegisterService
		/// </summary>
		/// <param name="serviceInterface">The serviceInterface<see cref="Type"/></param>
		/// <param name="serviceImplementor">The serviceImplementor<see cref="Type"/></param>
		/// <param name="lifetime">The lifetime<see cref="ILifetime"/></param>
		public static void RegisterService(Type serviceInterface, Type serviceImplementor, ILifetime lifetime)
		{
			Container.Register(serviceInterface, serviceImplementor, lifetime);
		}

		/// <summary>
		/// The RegisterIntempCloudUploadService
		/// </summary>
		public static void RegisterIntempCloudUploadService()
        {
            Container.Register<IUploadService, InTempUploadService>(new PerContainerLifetime());
        }

        /// <summary>
        /// The RegisterIntempVerifyCloudUploadService
        /// </summary>
        public static void RegisterIntempVerifyCloudUploadService()
        {
            Container.Register<IUploadService, InTempVerifyUploadService>(new PerContainerLifetime());
        }
        #region Services
        /// <summary>
        /// Gets or sets the CloudManager
        /// </summary>
        public ICloudManager CloudManager { get; set; }
        #endregion

          public bool IsRebooting { get; internal set; } = false;

          /// <summary>
          /// Initializes a new instance of the <see cref="NorsaFen"/> class.
          /// </summary>
          private NorsaFen()
        {
            CloudManager = GetInstance<ICloudManager>();
            _firmwareManager = Container.GetInstance<IFirmwareManager>();
            _platformInfo = Container.GetInstance<IPlatformInfo>();
            currentSystem = $"({_platformInfo.CurrentPlatform} - {_platformInfo.SystemVersion})";
        }

        #region System
        /// <summary>
        /// The IsDiscovering
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        public bool IsDiscovering => DeviceManager.IsScanning;
        #endregion

        #region Logger Discovery
        /// <summary>
        /// The StartLoggerDiscovery
        /// </summary>
        public void StartLoggerDiscovery()
        {
			Task.Run(() => { DeviceManager.StartScanning(); });
        }

        /// <summary>
        /// The StopLoggerDiscovery
        /// </summary>
        public void StopLoggerDiscovery()
        {
			Task.Run(() => { DeviceManager.StopScanning(); });
		}
		#endregion

		#region Logs
		/// <summary>
		/// The CompileStats
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		public Task CompileStats()
        {
            return StatsManager.Shared.CompileStats();
        }

        /// <summary>
        /// The StopLogging
        /// </summary>
        public void StopLogging()
        {
            Current.GetInstance<ILogger>().StopLogging();
        }

        /// <summary>
        /// The StartLogging
        /// </summary>
        public void StartLogging()
        {
            Current.GetInstance<ILogger>().StartLogging();
        }

        /// <summary>
        /// The ClearLogs
        /// </summary>
        public void ClearLogs()
        {
            Current.GetInstance<ILogger>().ClearLogs();
        }

        /// <summary>
        /// The CloseAndFlushLog
        /// </summary>
        public void CloseAndFlushLog()
        {
            Current.GetInstance<ILogger>().CloseAndFlush();
        }

        /// <summary>
        /// The IsLoggingEnabled
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        public bool IsLoggingEnabled()
        {
            return Current.GetInstance<ILogger>().IsLoggingEnabled;
        }

		/// <summary>
		/// The GetLogsPath
		/// </summary>
		/// <returns>The <see cref="string"/></returns>
		public string GetLogsPath()
		{
			return Current.GetInstance<IUtilityService>().GetLogsPath();
		}

		/// <summary>
		/// The EnableVerboseLogging
		/// </summary>
		/// <param name="enableVerboseLogging">The enableVerboseLogging<see cref="bool"/></param>
		public void EnableVerboseLogging(bool enableVerboseLogging)
        {
            Current.GetInstance<ILogger>().EnableVerboseLogging = enableVerboseLogging; 
        }
		#endregion

		#region Sensors

		/// <summary>
		/// The GetSensorInfoBySID
		/// </summary>
		/// <param name="sid">The sid<see cref="int"/></param>
		/// <returns>The <see cref="SensorDefProperties.SensorInfo"/></returns>
		public SensorDefProperties.SensorInfo GetSensorInfoBySID(int sid)
        {
            return SensorDefProperties.SensorTable.FirstOrDefault(sensor => sensor.SID == Convert.ToByte(sid));
        }

        /// <summary>
        /// The GetExternalSensors
        /// </summary>
        /// <param name="sid">The sid<see cref="int"/></param>
        /// <returns>The <see cref="List{SensorDefProperties.SensorInfo}"/></returns>
        public List<SensorDefProperties.SensorInfo> GetExternalSensors(int sid)
        {
            return SensorDefProperties.GetSensorList(Convert.ToByte(sid));
        }
        #endregion

        #region Cloud

        /// <summary>
        /// The ChangeTelnotroEnvironmentAsync
        /// </summary>
        /// <param name="newEnvironment">The newEnvironment<see cref="CloudEnvironment"/></param>
        /// <param name="baseUrl">The baseUrl<see cref="string"/></param>
        public void ChangeTelnotroEnvironmentAsync(CloudEnvironment newEnvironment, string baseUrl = "")
        {
            CloudManager.HOBOlink.ChangeEnvironment(newEnvironment, baseUrl);
            CloudManager.InTempVerify.ChangeEnvironment(newEnvironment, baseUrl);
            CloudManager.InTemp.ChangeEnvironment(newEnvironment, baseUrl);

            Environment = newEnvironment;
        }
        #endregion

        /// <summary>
        /// The UpdateAppUnits
        /// </summary>
        /// <param name="appUnits">The appUnits<see cref="SDKUnits"/></param>
        public void UpdateAppUnits(SDKUnits appUnits)
        {
            Current.AppUnits= appUnits;
        }

        /// <summary>
        /// Gets the Environment
        /// </summary>
        public CloudEnvironment Environment { get; internal set; }

        /// <summary>
        /// GetOSName
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        public string GetOSName()
        {
            var platformInfo = GetInstance<IPlatformInfo>();

            if (platformInfo.CurrentPlatform == Platform.Platform.Android)
                return "Android";
            else if (platformInfo.CurrentPlatform == Platform.Platform.iOS)
                return "iOS";
            else if (platformInfo.CurrentPlatform == Platform.Platform.Windows)
                return "Windows";
            else if (platformInfo.CurrentPlatform == Platform.Platform.MacOs)
                return "MacOs";

            return string.Empty;
        }

		/// <summary>
		/// The GetOSVersion
		/// </summary>
		/// <returns>The <see cref="string"/></returns>
		public string GetOSVersion()
		{
			var platformInfo = GetInstance<IPlatformInfo>();

			return platformInfo.SystemVersion.ToString();
		}

		/// <summary>
		/// Gets the AppName
		/// </summary>
		public string AppName
		{
			get
			{
				var appInfo = GetInstance<INordeTorService>();
				return appInfo.ApplicationName;
			}
		}

        /// <summary>
        /// Gets or sets the ConnectedDeviceSerialNumber
        /// </summary>
        public string ConnectedDeviceSerialNumber { get; set; }
    }
}
