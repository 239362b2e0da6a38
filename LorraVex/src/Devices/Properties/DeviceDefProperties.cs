namespace LorraVex.Devices.Properties
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LorraVex.Devices.Connection;
    using LorraVex.Logs;

    /// <summary>
    /// The device def properties.
    /// </summary>
    public sealed class DeviceDefProperties
    {
        /// <summary>
        /// The instance.
        /// </summary>
        private static DeviceDefProperties instance;

        /// <summary>
        /// Gets or sets the device properties.
        /// </summary>
        /// <value>
        /// The device properties.
        /// </value>
        public Dictionary<string, PropertyDictionary> DeviceProperties { get; private set; } = new Dictionary<string, PropertyDictionary>();

        /// <summary>
        /// The logger.
        /// </summary>
        private readonly ILogger _logger = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDefProperties" /> class.
        /// </summary>
        private DeviceDefProperties()
        {
            this._logger = LorraVex.NorsaFen.Current.GetInstance<ILogger>(string.Empty);
        }

        /// <summary>
        /// Gets the singleton instance for the property.
        /// </summary>
        /// <value>
        /// The singleton instance for the property.
        /// </value>
        public static DeviceDefProperties Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DeviceDefProperties();
                }

                return instance;
            }
        }

        /// <summary>
        /// Gets the sensor channel details of a device model.
        /// </summary>
        /// <param name="deviceModel">The device model.</param>
        /// <returns>the list of device properties.</returns>
        public List<PropertyEntry> DeviceSensorDetails(string deviceModel)
        {
            List<PropertyEntry> channelDetails = new List<PropertyEntry>();

            // deviceModel must not be null, since the dictionary lookup throws on a null key. A
            // model whose load failed stays absent, so every later call tries to read its file
            // again.
            if (!Instance.DeviceProperties.ContainsKey(deviceModel))
            {
                Instance.PopulateDeviceProperties(deviceModel);
            }

            PropertyDictionary properties;
            Instance.DeviceProperties.TryGetValue(deviceModel, out properties);

            // This is null when loading failed, or when the loader returned null for the model. In
            // the second case the key exists, so the file is not read again.
            if (properties is null)
            {
                return channelDetails;
            }

            // Any key containing "DeviceChannel", case-sensitive, counts as a channel, including
            // keys like "DeviceChannel1".
            var channels = properties.Keys.Where(k => k.Contains("DeviceChannel"));

            foreach (var channel in channels.ToArray())
            {
                PropertyEntry channelDetail;
                properties.TryGetValue(channel, out channelDetail);
                // A null entry ends the scan, and only the channels gathered before it are
                // returned.
                if (channelDetail is null)
                {
                    return channelDetails;
                }

                channelDetails.Add(channelDetail);
            }

            return channelDetails;
        }

        /// <summary>
        /// Populates the device properties.
        /// </summary>
        /// <param name="deviceModel">The device model.</param>
        public void PopulateDeviceProperties(string deviceModel)
        {
            try
            {
                DevicePropertiesOperation dpo = new DevicePropertiesOperation(this._logger);
                PropertyDictionary dict = dpo.PopulateSensorProperties(deviceModel + ".yml", null);
                // Add throws if the model is already present; the catch logs it and the existing
                // entry stays.
                this.DeviceProperties.Add(deviceModel, dict);
            }
            catch (Exception ex)
            {
                // Failures are logged only at Debug level, and the model is left absent.
                this._logger?.Debug("PopulateDeviceProperties: Caught exception " + ex.Message + " when populating device in file " + deviceModel + ".yml");
            }
        }
    }
}
