/*
 * Chooses a Xamarin.Forms DataTemplate for each sensor row in the device details overview list. It
 * does this by mapping the sensor's id string to a template taken from the application's resource
 * dictionary. The static constructor does every lookup once, the first time the type is used, and
 * fills the shared Templates map. Every selector instance then reads that map in OnSelectTemplate.
 * Ids without an entry get the template stored under SensorId.DEFAULT, and several ids share one
 * template, such as the clock template.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace NordeTor.UI.ListViewDataTemplates
{
    /// <summary>
    /// Xamarin.Forms asks the selector for a template per bound item, and each request here is a
    /// single dictionary read, so its cost does not grow with the number of sensor ids.
    /// </summary>
    public class DeviceDetailsOverviewSensorListViewDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Keyed by sensor id string. A value is null when its resource key was absent, because
        /// TryGetValue leaves the out value null and the cast keeps it null. Readonly fixes only
        /// the reference, so entries added or replaced through it change the result for every
        /// instance.
        /// </summary>
        public static readonly Dictionary<string, DataTemplate> Templates;

        /// <summary>
        /// Runs once, before the first use of Templates or the first instance, so
        /// Application.Current and its Resources must already exist; if Application.Current is
        /// null, the first line throws. A resource that exists but is not a DataTemplate throws
        /// InvalidCastException at its cast. Two SensorId constants with the same string would make
        /// the collection initializer throw ArgumentException. Any of these surfaces as
        /// TypeInitializationException and leaves the type unusable for the rest of the run.
        /// </summary>
        static DeviceDetailsOverviewSensorListViewDataTemplateSelector()
        {
            // Retrieve the main application resource dictionary
            var resourceDictionary = Application.Current.Resources;
            // Retrieve the data templates from the resource dictionary
            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorDefaultTemplate",
                                           out var defaultTemplate);

            // The clock template is stored under five ids: CLOCK, TEMPERATURE2, TEMPERATURE3,
            // TIMEOFF and TIMEON.
            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorClockTemplate",
                                           out var clockTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorStatusTemplate",
                                           out var statusTemplate);

            // This template is stored under both MGD_L20PRESSURE and H22ANALOGPRESSURE.
            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorMgdL20PressureTemplate",
                                           out var mgdL20PressureTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorAnaTemplate", out var anaTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH22MotionTemplate", out var h22MotionTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH22DCLVariableFrequencyTemplate",
                                           out var h22DCLVariableFrequencyTemplate);

            // Used only for the H22PITPRESSURE entry.
            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH22PressurePitTemplate", out var h22PressurePitTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21BatteryTemplate", out var h21BatteryTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21BoardVoltageTemplate", out var h21BoardVoltageTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21CompressedAirTotalizerTemplate", out var h21CompressedAirTotalizerTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21ExternalPowerTemplate", out var h21ExternalPowerTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21GasFlowTemplate", out var h21GasFlowTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21GasFlowTotalizer1Template", out var h21GasFlowTotalizer1Template);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21GasFlowTotalizer2Template", out var h21GasFlowTotalizer2Template);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH21MotionTemplate", out var h21MotionTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorVwTemplate", out var vwTemplate);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorBar1Temperature2Template", out var bar1Temperature2Template);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorBar2Template", out var bar2Template);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorBar3Template", out var bar3Template);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorBar4Template", out var bar4Template);

            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorBar4Temperature2Template", out var bar4Temperature2Template);

            // Each lookup is independent, so a missing key leaves only that one template null and
            // the map is still built.
            resourceDictionary.TryGetValue("DeviceDetailsOverviewSensorH8RedEyeSoilTemperatureTemplate", out var h8RedEyeSoilTemperatureTemplate);

            // Create a dictionary with the key being the id of the sensor and the value being its corresponding
            // data template that contains all attributes to displayed on the list view that shows the each sensor in 
            // the device.

            Templates = new Dictionary<string, DataTemplate>
                      {
                          { SensorId.DEFAULT, (DataTemplate)defaultTemplate },
                          { SensorId.CLOCK, (DataTemplate)clockTemplate },
                          { SensorId.TEMPERATURE2, (DataTemplate)clockTemplate },
                          { SensorId.TIMEOFF, (DataTemplate)clockTemplate },
                          { SensorId.TIMEON, (DataTemplate)clockTemplate },
                          { SensorId.STATUS, (DataTemplate)statusTemplate },
                          { SensorId.MGD_L20PRESSURE, (DataTemplate)mgdL20PressureTemplate },
                          { SensorId.ANA, (DataTemplate)anaTemplate },
                          { SensorId.H22MOTION, (DataTemplate)h22MotionTemplate },
                          { SensorId.H22DCLVARIABLEFREQUENCY, (DataTemplate)h22DCLVariableFrequencyTemplate },
                          { SensorId.H21BATTERY, (DataTemplate)h21BatteryTemplate },
                          { SensorId.H21BOARDVOLTAGE, (DataTemplate)h21BoardVoltageTemplate },
                          { SensorId.H21COMPRESSEDAIRTOTALIZER, (DataTemplate)h21CompressedAirTotalizerTemplate },
                          { SensorId.H21EXTERNALPOWER, (DataTemplate)h21ExternalPowerTemplate },
                          { SensorId.H21GASFLOW, (DataTemplate)h21GasFlowTemplate },
                          { SensorId.H21GASFLOATTOTALIZER1, (DataTemplate)h21GasFlowTotalizer1Template },
                          { SensorId.H21GASFLOWTOTALIZER2, (DataTemplate)h21GasFlowTotalizer2Template },
                          { SensorId.H21MOTION, (DataTemplate)h21MotionTemplate },
                          { SensorId.VW, (DataTemplate)vwTemplate },
                          { SensorId.BAR1TEMPERATURE2, (DataTemplate)bar1Temperature2Template },
                          { SensorId.BAR2, (DataTemplate)bar2Template },
                          { SensorId.BAR3, (DataTemplate)bar3Template },
                          { SensorId.BAR4, (DataTemplate)bar4Template },
                          { SensorId.BAR4TEMPERATURE2, (DataTemplate)bar4Temperature2Template },
                          { SensorId.H8RED_EYE_SOIL_TEMPERATURE, (DataTemplate)h8RedEyeSoilTemperatureTemplate },
                          { SensorId.H22ANALOGPRESSURE, (DataTemplate)mgdL20PressureTemplate }, // H22 variant of MGD_L20PRESSURE.
                          { SensorId.H22PITPRESSURE, (DataTemplate)h22PressurePitTemplate },
                          { SensorId.TEMPERATURE3, (DataTemplate)clockTemplate }
                      };
        }

        /// <summary>
        /// Instances carry no state of their own; each one reads the shared static Templates map.
        /// </summary>
        public DeviceDetailsOverviewSensorListViewDataTemplateSelector() { }

        /// <summary>
        /// item must be a SensorId, otherwise this throws InvalidCastException. An id missing from
        /// Templates falls back to the DEFAULT template. A null entry makes
        /// this return null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => Templates.TryGetValue(((SensorId)item).ValueSensorId, out var template) ? template : Templates[SensorId.DEFAULT];
    }
}
