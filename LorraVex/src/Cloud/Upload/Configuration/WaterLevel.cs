using System;

using LorraVex.Devices.Properties;
using LorraVex.Utilities;
using Newtonsoft.Json;

namespace LorraVex.Cloud.Upload.Configuration
{
    public class WaterLevel
    {
        /// <summary>
        /// Defaults to the current UTC time at construction because the server rejects an empty
        /// value; set it later to replace it.
        /// </summary>
        private string _reference_water_level_time = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"); //default to the current UTC time as server does not like to take empty string values
        private int _referenceWaterLevelTime;

        [PropertyDictName(PropertyName = "ReferenceWaterLevel")]
        public double reference_water_level { get; set; }

        public string reference_water_level_time
        {
            get
            {
                return _reference_water_level_time;
            }
            set
            {
                _reference_water_level_time = value;
            }
        }

        [PropertyDictName(PropertyName = "WaterDensity")]
        public double water_density { get; set; }

        //ignored properties used for intermediate conversions
        [PropertyDictName(PropertyName = "ReferenceWaterLevelUnits")]
        [JsonIgnore]
        public int reference_water_level_unit { get; set; } //if 0 then meters, otherwise feet
        [PropertyDictName(PropertyName = "WaterDensityUnits")]
        [JsonIgnore]
        public int water_density_unit { get; set; } //0 is kg/m3, otherwise lb/ft3, used to convert into string

        [PropertyDictName(PropertyName = "StartTime")]
        [JsonIgnore]
        public string ConfigDate { get; set; }
        /// <summary>
        /// Setting this derives reference_water_level_time as ConfigDate plus this many seconds, so
        /// ConfigDate has to be set first. Example: ConfigDate "2020-01-01 00:00:00" with 90 gives
        /// 00:01:30. If ConfigDate does not parse, the time keeps its earlier value.
        /// </summary>
        [PropertyDictName(PropertyName = "ReferenceWaterLevelTime")]
        [JsonIgnore]
        public int ReferenceWaterLevelTime {
            get
            {
                return _referenceWaterLevelTime;
            }
            set
            {
                _referenceWaterLevelTime = value;
                //Set the ReferenceWaterlevel as the start_datetime  + the seconds recorded in the server attribute
                DateTime parsedSensorConfigStartTime;
                if (DateTime.TryParse(ConfigDate, out parsedSensorConfigStartTime))
                {
                    DateTime referenceWaterlevelDateTime = parsedSensorConfigStartTime.AddSeconds(_referenceWaterLevelTime);
                    this.reference_water_level_time = UtilityMethods.FormatToHOBOLinkDate(referenceWaterlevelDateTime.ToString());
                }              
            }
        }
        /// <summary>
        /// Any nonzero unit code serializes as FEET, and likewise LBFT3 below; these read-only
        /// strings replace the ignored integer codes in the JSON.
        /// </summary>
        public string reference_water_level_units { get { return reference_water_level_unit == 0 ? "METERS" : "FEET"; } }
        public string water_density_units { get { return water_density_unit == 0 ? "KGM3" : "LBFT3"; } }

    }
}
