/*
 * Holds a static catalogue of sensor definitions and a lazily created singleton that loads a
 * second, file-based sensor dictionary. Each SensorInfo row in SensorTable carries a byte SID, a
 * type, display precisions, alarm and real ranges, a product code and a device-sensor object.
 * GetSensorList filters that table either by a fixed allow-list keyed by an integer or, failing
 * that, by the IsExternalSensor flag. FromSID finds the first row with a given SID, so row order
 * decides which duplicate wins. Separately, Instance creates the object once;
 * PopulateSensorDictionary must run before SensorCount can report anything but 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Internal class used to track sensor information for the SDK
    /// </summary>
    public sealed class SensorDefProperties
    {
        /// <summary>
        /// Internal access to the list of supported sensors, not exposed to the user
        /// </summary>
        internal static List<SensorInfo> GetSensorList(int sid)
        {
            // Only the keys 133 and 143 exist in _supportedSensors, so only those two values take
            // this branch. Checking ContainsKey first keeps the indexer below from throwing
            // KeyNotFoundException for any other value, including negative or out-of-byte-range
            // integers, which all fall through to the external-sensor list instead.
            if (_supportedSensors.ContainsKey(sid))
            {
                // Rows are filtered in SensorTable order, not in allow-list order. For sid 133 the
                // array lists 152, 153, 133 first, but the row for SID 133 sits earlier in the
                // table, so the result starts 133, 152, 153. The dictionary is indexed again
                // inside the lambda for every row. A listed SID with no row adds nothing. A listed
                // SID with two rows would add both, though no SID in either array currently has
                // two rows. ToList builds a new list, but the SensorInfo objects in it are the
                // same shared instances held by SensorTable.
                return SensorTable.Where(s => _supportedSensors[sid].Contains(s.SID)).ToList();
            }
            else
            {
                // Any sid not in the allow-list returns every row whose IsExternalSensor is true.
                // That includes the placeholder rows with SID 0, 253 and 254 and the second SID
                // 149 row. It excludes the first SID 149 row, SID 255, SID 96 and all rows that
                // never set the flag. Because the flag is evaluated on the shared rows, this list
                // reflects whatever the table holds at call time.
                return SensorTable.Where(s => s.IsExternalSensor).ToList();
            }            
        }        


        /// <summary>
        /// Maps an integer key to the array of SIDs that GetSensorList returns for it. Each array
        /// also contains its own key: 133 appears inside the 133 list, and 143 is the first element
        /// of the 143 list. The 133 list has 20 SIDs and the 143 list has 6, and every one of them
        /// matches exactly one SensorTable row. The arrays are int while SensorInfo.SID is a byte,
        /// and the comparison in GetSensorList widens the byte. Adding a key here changes which
        /// branch GetSensorList takes for that value.
        /// </summary>
        static Dictionary<int, int[]> _supportedSensors = new Dictionary<int, int[]>()
        {
            {133,new int[]{152, 153, 133,155, 156, 157, 158, 202, 203, 204, 205, 206, 207, 165,182,183,184,176,177,178 } },
            {143,new int[]{143, 162, 161, 166, 208, 198 } }
        };

        /// <summary>
        /// Public definition list of supported sensors, which maps the sid to the supported sensor details for use with the
        /// SDK (e.g. precision, alarm ranges, etc.)
        /// </summary>
        public static List<SensorInfo> SensorTable = new List<SensorInfo>
                {
                    #region Sensors

                    new SensorInfo
                    {
                        // Rows are plain object initializers, so any property not set keeps the
                        // SensorInfo default. Precisions default to 2, SensorName and ProductCode
                        // to empty, and the IsInvertedRange, IsExternalSensor and
                        // AllowsCustomScaling flags to false. SensorRanges has no default and
                        // stays null where omitted, as in the rows for SIDs 127 and 46. The SID 0
                        // and 254 rows set only UsPrecision and SiPrecision to 0, so their LCD
                        // precisions remain 2. Seven SIDs (34, 35, 43, 44, 48, 66 and 149) have
                        // two rows each, and FromSID always returns the earlier one.
                        SID = 33,
                        SensorType = SENSOR_TYPEID.TYPE_Temperature,
                        DeviceSensor = new TempSensor21(),
                        SensorName = "TempSensor21",
                        UsPrecision = 2,
                        SiPrecision = 2,
                        LCDUsPrecision = 2,
                        LCDSiPrecision =2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=70, AlarmLow=-20, RealHigh=70, RealLow=-20.02}
                    },
                        ProductCode = "MX-TEMP",
                        MeasurementType = "Temperature",
                        IsInvertedRange = true
                    },

                   new SensorInfo
                    {
                        SID = 36,
                        SensorType = SENSOR_TYPEID.TYPE_Humidity,
                        DeviceSensor = new RHSensor24(),
                        SensorName = "RHSensor24",
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=100, AlarmLow=0, RealHigh=100, RealLow=0}
                    },
                        ProductCode = "MX-RH",
                        MeasurementType="RH"},

                        new SensorInfo
                    {
                        SID = 40,
                        SensorType = SENSOR_TYPEID.TYPE_CO2,
                        DeviceSensor = new CO2Sensor28(),
                        SensorName = "CO2Sensor28",
                        UsPrecision = 1,
                        SiPrecision = 1,
                        LCDUsPrecision = 1,
                        LCDSiPrecision = 1,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=5000, AlarmLow=0, RealHigh=5000,RealLow=0}
                    },
                        ProductCode = "MX-CO2",
                        MeasurementType = "CO2"
                    },
                        new SensorInfo
                    {                            
                        SID = 127,
                        SensorType = SENSOR_TYPEID.TYPE_Battery,
                        UsPrecision = 2,
                        SiPrecision = 2,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        ProductCode = "",
                        MeasurementType = ""
                    },
                    new SensorInfo
                    {
                       
                        SID = 42,
                        SensorName="DifferentialPressureSensor2A",
                        SensorType = SENSOR_TYPEID.TYPE_DifferentialPressure,
                        UsPrecision = 4,
                        SiPrecision = 3,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 3,
                        DeviceSensor = new DifferentialPressureSensor2A(),
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=145, AlarmLow=69, RealHigh=145, RealLow=69}
                    },
                        ProductCode = "MX-DP",
                        MeasurementType = "Diff Pressure",
                    },
                    new SensorInfo
                    {
                        
                        SID = 43,
                        SensorName="AbsolutePressureSensor2B",
                        SensorType = SENSOR_TYPEID.Type_AbsolutePressure,
                        DeviceSensor = new AbsolutePressureSensor2B(),
                        UsPrecision = 4,
                        SiPrecision = 3,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=145, AlarmLow=69, RealHigh=145, RealLow=69}
                    },
                        ProductCode = "MX-AP",
                        MeasurementType = "Absolute Pressure",
                    },
                    new SensorInfo
                    {
                        
                        SID = 43,
                        SensorName="AbsolutePressureSensor2B_32bit",
                        SensorType = SENSOR_TYPEID.Type_AbsolutePressure,
                        DeviceSensor = new AbsolutePressureSensor2B_32bit(),
                        UsPrecision = 4,
                        SiPrecision = 3,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=145, AlarmLow=69, RealHigh=145, RealLow=69}
                    },
                        ProductCode = "MX-AP",
                        MeasurementType = "Absolute Pressure",
                    },
                    new SensorInfo
                    {
                        
                        SID = 44,
                        SensorName="BarometricPressureSensor2C_32bit",
                        SensorType = SENSOR_TYPEID.TYPE_Pressure,
                        DeviceSensor = new BarometricPressureSensor2C_32bit(),
                        UsPrecision = 4,
                        SiPrecision = 3,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=145, AlarmLow=69, RealHigh=145, RealLow=69}
                    },
                        ProductCode = "MX-BP",
                        MeasurementType = "Barometric Pressure",
                    },
                        new SensorInfo
                    {
                        
                        SID = 44,
                        SensorName="BarometricPressureSensor2C",
                        SensorType = SENSOR_TYPEID.Type_BarometricPressure,
                        DeviceSensor = new BarometricPressureSensor2C(),
                        UsPrecision = 4,
                        SiPrecision = 3,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=145, AlarmLow=69, RealHigh=145, RealLow=69}
                    },
                        ProductCode = "MX-BP",
                        MeasurementType = "Barometric Pressure",
                    },
                    new SensorInfo
                    {
                        SID = 46,
                        SensorName="WaterDepthSensor2E",
                        DeviceSensor = new WaterDepth2ESensor(),
                        SensorType = SENSOR_TYPEID.TYPE_WaterDepth,
                        UsPrecision = 4,
                        SiPrecision = 5,
                        LCDUsPrecision = 4,
                        LCDSiPrecision =5,
                        ProductCode = "MX-DP",
                        MeasurementType = "Water Level",
                    },
                   new SensorInfo
                    {
                        SID = 81,
                        SensorName="ConductivitySensor51",
                        DeviceSensor = new ConductivitySensor51(),
                        SensorType = SENSOR_TYPEID.Type_Conductivity,
                        UsPrecision = 4,
                        SiPrecision = 5,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 5,
                        ProductCode = "MX-DP",
                        MeasurementType = "Elec Conductivity",
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=1000, AlarmLow=0, RealHigh=1000, RealLow=0}
                    }
                    },
                    new SensorInfo
                    {
                       SensorType =  SENSOR_TYPEID.TYPE_Temperature,
                       SID = 34,
                       SensorName="TempSensor22",
                       DeviceSensor = new TempSensor22(),
                       UsPrecision = 2,
                       SiPrecision = 2,
                       LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=50, AlarmLow=-20, RealHigh=50, RealLow=-20}
                    },
                         MeasurementType = "Temperature",
                        ProductCode = "MX-WT",
                        IsInvertedRange = true
                    },
                        new SensorInfo
                    {
                       SensorType =  SENSOR_TYPEID.TYPE_Temperature,
                       SID = 34,
                       SensorName="TempSensor22_32bit",
                       DeviceSensor = new TempSensor22_32bit(),
                       UsPrecision = 2,
                       SiPrecision = 2,
                       LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=50, AlarmLow=-20, RealHigh=50, RealLow=-20}
                    },
                        ProductCode = "MX-WT",
                        IsInvertedRange = true,
                        MeasurementType = "Temperature"
                    },
                    new SensorInfo
                    {
                        SID = 48,
                        SensorType =  SENSOR_TYPEID.TYPE_Light,
                        DeviceSensor = new LightSensor30(),
                        SensorName="LightSensor30",
                        UsPrecision = 1,
                        SiPrecision = 2,
                        LCDUsPrecision = 1,
                        LCDSiPrecision = 0,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=130000, AlarmLow=0, RealHigh=130000, RealLow=0}
                    },
                        ProductCode = "MX-AL",
                        MeasurementType = "Light Intensity"
                    },
                    new SensorInfo
                    {
                        SID = 48,
                        SensorType =  SENSOR_TYPEID.TYPE_Light,
                        DeviceSensor = new LightSensor30_Analog(),
                        SensorName="LightSensor30_Analog",
                        UsPrecision = 1,
                        SiPrecision = 2,
                        LCDUsPrecision = 1,
                        LCDSiPrecision = 0,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=130000, AlarmLow=0, RealHigh=130000, RealLow=0}
                    },
                        ProductCode = "MX-AL",
                        MeasurementType = "Light Intensity"
                    },
                    new SensorInfo
                    {
                        SID = 63,
                        SensorType =  SENSOR_TYPEID.TYPE_Millivolt,
                        DeviceSensor = new MVSensor3F(),
                        SensorName="MVSensor3F",
                        UsPrecision = 2,
                        SiPrecision = 2,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmHigh=350, AlarmLow=-350, RealLow=-350, RealHigh=350}
                    },
                        ProductCode = "MX-MV",
                        MeasurementType = "Millivolts"
                    },
                    new SensorInfo
                    {
                        SID = 64,
                        SensorType =  SENSOR_TYPEID.TYPE_pH,
                        DeviceSensor = new pHSensor40(),
                        SensorName="pHSensor40",
                        UsPrecision = 2,
                        SiPrecision = 2,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow=2, AlarmHigh=12, RealLow=2, RealHigh=12}
                    },
                        ProductCode = "MX-PH",
                        MeasurementType = "pH"
                    },
                    new SensorInfo
                       {SensorType = SENSOR_TYPEID.TYPE_Temperature, SID = 35,DeviceSensor = new TempSensor23(),SensorName="TempSensor23",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -40, AlarmHigh = 70, RealLow = -40, RealHigh=70 }
                    },
                            ProductCode = "MX-TEMP-2",
                            MeasurementType="Temperature"
                       },
                    new SensorInfo
                       {SensorType = SENSOR_TYPEID.TYPE_Temperature, SID = 35,DeviceSensor = new TempSensor23_16(),SensorName="TempSensor23_16",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -40, AlarmHigh = 70, RealLow = -40, RealHigh=70 }
                    },
                            ProductCode = "MX-TEMP-2",
                            MeasurementType="Temperature"
                       },
                    new SensorInfo
                       {SensorType = SENSOR_TYPEID.TYPE_Temperature, SID = 41,DeviceSensor = new TempSensor29(),SensorName="TempSensor29",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -40, AlarmHigh = 100, RealLow = -40, RealHigh=100 }
                    },
                            ProductCode = "MX-TEMP-3",
                            MeasurementType="Temperature"
                       },

                     new SensorInfo
                       {SensorType = SENSOR_TYPEID.TYPE_Temperature, SID = 50,DeviceSensor = new TempSensor32(),SensorName="TempSensor32",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -20, AlarmHigh = 70, RealLow = -20, RealHigh=70 }
                    },
                            ProductCode = "MX-TEMP-4",
                            MeasurementType="Temperature"
                       },

                    new SensorInfo
                       { SensorType = SENSOR_TYPEID.TYPE_Temperature, SID = 47,DeviceSensor = new TempSensor2F(),SensorName="TempSensor2F",
                          UsPrecision = 2, SiPrecision = 3, LCDUsPrecision = 2, LCDSiPrecision = 3,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -40, AlarmHigh = 70, RealLow = -40, RealHigh=70 }
                    },
                            ProductCode = "MX-TEMP-5",
                            MeasurementType="Temperature"
                       },
                    new SensorInfo
                       { SensorType = SENSOR_TYPEID.TYPE_Temperature, SID = 62,DeviceSensor = new TempSensor3E(),SensorName="TempSensor3E",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -2, AlarmHigh = 50, RealLow = -2, RealHigh=50 }
                    },
                            ProductCode = "MX-TEMP-6",
                            MeasurementType="Temperature"
                       },
                    new SensorInfo
                       { SensorType = SENSOR_TYPEID.TYPE_Humidity, SID = 45,DeviceSensor = new RHSensor2D(),SensorName="RHSensor2D",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow=0, AlarmHigh=100, RealLow=0, RealHigh=100}
                    },
                            ProductCode = "MX-RH-1",
                            MeasurementType="RH"
                       },
                    new SensorInfo
                       {SensorType = SENSOR_TYPEID.TYPE_Humidity, SID = 66,DeviceSensor = new RHSensor42(),SensorName="RHSensor42",
                           UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                            ProductCode = "MX-RH-2",
                           SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow=0, AlarmHigh=100, RealLow=0, RealHigh=100}
                    },
                            MeasurementType="RH"
                        },

                    new SensorInfo
                       {SensorType = SENSOR_TYPEID.TYPE_Humidity, SID = 66, DeviceSensor = new RHSensor42_32bit(),SensorName="RHSensor42_32bit",
                          UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                          ProductCode = "MX-RH-2",SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow=0, AlarmHigh=100, RealLow=0, RealHigh=100}
                    },
                            MeasurementType="RH"
                       },
                       new SensorInfo
                    {SID = 38,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensor26",
                         DeviceSensor = new TempSensor26(),
                          ProductCode = "CX-TEMP-PRB-1",
                        MeasurementType = "Temperature",SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -40, AlarmHigh = 100, RealLow = -40, RealHigh=100 }
                    }
                    },
                   new SensorInfo
                    {SID = 37,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensor25",
                        DeviceSensor = new TempSensor25(),
                          ProductCode = "CX-TEMP-AMB-1", MeasurementType = "Temperature",SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -30, AlarmHigh = 70, RealLow = -30, RealHigh=70 }
                    }
                    },
                    new SensorInfo
                    {SID = 221,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensorDD",
                        DeviceSensor = new TempSensorDD(),
                          ProductCode = "CX-TEMP-PRB-3", MeasurementType = "Temperature",
                          SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -95, AlarmHigh = 50, RealLow = -95, RealHigh=50 }
                    }
                    },
                    new SensorInfo
                    {SID = 39,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensor27",
                        DeviceSensor = new TempSensor27(),
                        ProductCode = "CX-TEMP-1",
                        MeasurementType = "Temperature",SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -10, AlarmHigh = 70, RealLow = -10, RealHigh=70 }
                    }
                    },
                    new SensorInfo
                    {SID = 53,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensor35",
                        DeviceSensor = new TempSensor35(),
                          ProductCode = "CX-TEMP-2",
                        MeasurementType = "Temperature",SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -30, AlarmHigh = 70, RealLow = -30, RealHigh=70 }
                    }
                    },

                    new SensorInfo
                    {SID = 54,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        DeviceSensor = new TempSensor36(),
                        SensorName="TempSensor36",
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                         SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -30, AlarmHigh = 70, RealLow = -30, RealHigh=70 }
                    },
                        ProductCode = "MX-TEMP-1",
                        MeasurementType="Temperature"
                    },
                        new SensorInfo
                    {SID = 80,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensor50",
                        DeviceSensor = new TempSensor50(),
                          ProductCode = "CX-TEMP-PRB-2",
                        MeasurementType = "Temperature",
                         SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -95, AlarmHigh = 50, RealLow = -95, RealHigh=50 }
                    }
                    },

                        new SensorInfo
                    {SID = 69,
                        SensorType=SENSOR_TYPEID.TYPE_Temperature,
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                        SensorName="TempSensor45",
                        DeviceSensor = new TempSensor45(),
                          ProductCode = "CX-TEMP-PRB-2",
                        MeasurementType = "Temperature",SensorRanges = new SensorInfo.SensorRange[1]{
                        new SensorInfo.SensorRange(){AlarmLow = -30, AlarmHigh = 70, RealLow = -30, RealHigh=70 }
                    }
                    },


                    new SensorInfo
                    {
                        SID = 149,
                        SensorType = SENSOR_TYPEID.TYPE_Temperature,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Temperature, //Enum
                            Units.Temperature,//Units
                            149),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { 
                                // This first SID 149 row has IsExternalSensor false and a
                                // TempSensor95 name, while a later row shares SID 149 with the
                                // flag set to true. FromSID(149) returns this row because it comes
                                // first. GetSensorList's fallback returns only the later row
                                // because it filters on the flag. Moving either row changes which
                                // one FromSID yields. Its alarm and real bounds are equal here
                                // (-40 to 100), but other rows, such as SID 162, keep a real range
                                // wider than the alarm range.
                                AlarmLow = -40, 
                                AlarmHigh = 100, 
                                RealLow = -40, 
                                RealHigh = 100
                            }},
                        ProductCode = "SD-TEMP",
                        MeasurementType="Temperature",
                        IsExternalSensor = false,
                        SensorName="TempSensor95",//External sensor, can be TempSensor95, TempSensor87, or it's manufacturer specific DynamicSensor9x SID
                        IsInvertedRange = true
                    },

                     #region External sensors => these could be either Hobo housed attached by cables or Hobo housed external
                     //PlugIN Sensors  Sensors from 138-143
                    new SensorInfo
                       {
                            SID = 138,
                            SensorType = SENSOR_TYPEID.TYPE_ACCurrent,
                            DeviceSensor = new DynamicSensor(
                                SENSOR_TYPEID.TYPE_ACCurrent, //Enum
                                Units.ACCurrent,//Units
                                138),
                            UsPrecision = 4,
                            SiPrecision = 4,
                            LCDUsPrecision = 4,
                            LCDSiPrecision = 4,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                {AlarmLow = 0,
                                    AlarmHigh = 20,
                                    RealLow = 0,
                                    RealHigh = 20}},
                            ProductCode = "SD-CT-020",
                            MeasurementType = "AC Current",SensorName = "20 Amp CT", IsExternalSensor = true
                       },
                    new SensorInfo
                       {SID = 139,
                            SensorType = SENSOR_TYPEID.TYPE_ACCurrent,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_ACCurrent,
                                Units.ACCurrent, //Units
                                139),
                            UsPrecision = 4,
                            SiPrecision = 4,
                            LCDUsPrecision = 4,
                            LCDSiPrecision = 4,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 50,
                                    RealLow = 0,
                                    RealHigh = 50}},
                            ProductCode = "SD-CT-050",
                            MeasurementType = "AC Current",
                            IsExternalSensor = true,SensorName = "50 Amp CT"},
                    new SensorInfo
                       {SID = 140,
                            SensorType = SENSOR_TYPEID.TYPE_ACCurrent,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_ACCurrent,
                                Units.ACCurrent, //Units
                                140),
                            UsPrecision = 3,
                            SiPrecision = 3,
                            LCDUsPrecision = 3,
                            LCDSiPrecision = 3,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 100,
                                    RealLow = 0,
                                    RealHigh = 100}},
                            ProductCode ="SD-CT-100",
                            MeasurementType = "AC Current",
                            IsExternalSensor = true,SensorName = "100 Amp CT"},
                    new SensorInfo
                       {SID = 141,
                            SensorType = SENSOR_TYPEID.TYPE_ACCurrent,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_ACCurrent,
                                Units.ACCurrent, //Units
                                141),
                            UsPrecision = 3,
                            SiPrecision = 3,
                            LCDUsPrecision = 3,
                            LCDSiPrecision = 3,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 200,
                                    RealLow = 0,
                                    RealHigh = 200}},
                            ProductCode = "SD-CT-200",
                            MeasurementType = "AC Current",
                            IsExternalSensor = true,SensorName = "200 Amp CT"},
                    new SensorInfo
                       {SID = 142,
                            SensorType = SENSOR_TYPEID.TYPE_ACCurrent,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_ACCurrent,
                                Units.ACCurrent, //Units
                                142),
                            UsPrecision = 3,
                            SiPrecision = 3,
                            LCDUsPrecision = 3,
                            LCDSiPrecision = 3,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 600,
                                    RealLow = 0,
                                    RealHigh = 600}},
                            ProductCode = "SD-CT-600",
                            MeasurementType = "AC Current",
                            IsExternalSensor = true,SensorName = "600 Amp CT"},
                    new SensorInfo
                       {SID = 132, 
                           SensorType = SENSOR_TYPEID.TYPE_Voltage,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_Voltage, 
                                Units.Voltage, //Units
                                132),
                            UsPrecision = 5,
                            SiPrecision = 5,
                            LCDUsPrecision = 5,
                            LCDSiPrecision = 5,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 2.5,
                                    RealLow = 0,
                                    RealHigh = 2.5}},
                            ProductCode = "SD-VOLT-2.5",
                            MeasurementType = "Voltage",
                            IsExternalSensor = true,
                            AllowsCustomScaling = true,SensorName = "2.5 Volt DC"
                       },
                        new SensorInfo
                       {SID = 133,
                           SensorType = SENSOR_TYPEID.TYPE_Voltage,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_Voltage,
                                Units.Voltage, //Units
                                133),
                            UsPrecision = 5,
                            SiPrecision = 5,
                            LCDUsPrecision = 5,
                            LCDSiPrecision = 5,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 5,
                                    RealLow = 0,
                                    RealHigh = 5}},
                            ProductCode = "SD-VOLT-05",
                            MeasurementType = "Voltage",
                            IsExternalSensor = true,
                            AllowsCustomScaling = true,
                            SensorName = "5 Volt DC"
                       },
                        new SensorInfo
                       {SID = 134, 
                           SensorType = SENSOR_TYPEID.TYPE_Voltage,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_Voltage,
                                Units.Voltage, //Units
                                134),
                            UsPrecision = 4,
                            SiPrecision = 4,
                            LCDUsPrecision = 4,
                            LCDSiPrecision = 4,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 10,
                                    RealLow = 0,
                                    RealHigh = 10}},
                            ProductCode = "SD-VOLT-10",
                            MeasurementType = "Voltage",
                            IsExternalSensor = true,
                            AllowsCustomScaling = true,
                            SensorName = "10 Volt DC"
                       },
                    new SensorInfo
                       {SID = 130,
                           SensorType = SENSOR_TYPEID.TYPE_Voltage,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_Voltage,
                                Units.Voltage, //Units
                                130),
                            UsPrecision = 4,
                            SiPrecision = 4,
                            LCDUsPrecision = 4,
                            LCDSiPrecision = 4,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 24,
                                    RealLow = 0,
                                    RealHigh = 24}},
                            ProductCode = "SD-VOLT-24",
                            MeasurementType = "Voltage",
                            IsExternalSensor = true,
                            AllowsCustomScaling = true,SensorName = "24 Volt DC"},
                    new SensorInfo
                       {SID = 143,
                           SensorType = SENSOR_TYPEID.TYPE_ACCurrent,
                            DeviceSensor = new DynamicSensor(//Enum
                                SENSOR_TYPEID.TYPE_ACCurrent,
                                Units.ACCurrent, //Units
                                143),
                            UsPrecision = 4,
                            SiPrecision = 4,
                            LCDUsPrecision = 4,
                            LCDSiPrecision = 4,
                            SensorRanges = new SensorInfo.SensorRange[1]{
                                new SensorInfo.SensorRange()
                                { AlarmLow = 0,
                                    AlarmHigh = 20.1600,
                                    RealLow = 0,
                                    RealHigh = 20.1613}},
                            ProductCode = "SD-MA-420",
                            MeasurementType = "Current",
                            IsExternalSensor = true,
                            AllowsCustomScaling = true,
                            SensorName = "4-20 mA"
                       },

                    #endregion

                    #region Stainless steel temperature sensors
                    new SensorInfo
                    {
                        SID = 144,
                        SensorType = SENSOR_TYPEID.TYPE_Temperature,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Temperature, //Enum
                            Units.Temperature,//Units
                            144),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = -40,
                                AlarmHigh = 100,
                                RealLow = -40,
                                RealHigh = 100}},
                        ProductCode = "SD-TEMP-SS",
                        MeasurementType="Temperature",
                        IsExternalSensor = true,
                        SensorName = "TMC6-HC (Stainless Temp)",
                        IsInvertedRange = true
                    },
                    new SensorInfo
                    {
                        SID = 149,
                        SensorType = SENSOR_TYPEID.TYPE_Temperature,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Temperature, //Enum
                            Units.Temperature,//Units
                            149),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = -40,
                                AlarmHigh = 100,
                                RealLow = -40,
                                RealHigh = 100}},
                        ProductCode = "SD-TEMP",
                        MeasurementType="Temperature",
                        IsExternalSensor = true,
                        SensorName = "TMCx-HD (Temperature)",
                        IsInvertedRange = true
                    },
                    new SensorInfo
                    {
                        SID = 150,
                        SensorType = SENSOR_TYPEID.TYPE_Temperature,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Temperature, //Enum
                            Units.Temperature,//Units
                            150),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = -40,
                                AlarmHigh = 100,
                                RealLow = -40,
                                RealHigh = 100}},
                        ProductCode = "SD-TEMP-P",
                        MeasurementType="Temperature",
                        IsExternalSensor = true,
                        SensorName = "TMC6-HE (Pipe Temp)",
                        IsInvertedRange = true
                    },
                    #endregion
                    //--------------------------
                    #region External sensors where number of measurements is defined in metadata and not by a DynamicSensor9x SID
                    new SensorInfo
                    {
                        SID = 0,
                        SensorType = SENSOR_TYPEID.TYPE_Unknown,
                        UsPrecision = 0,
                        SiPrecision = 0, 
                        DeviceSensor = new DynamicSensor(
                            (SENSOR_TYPEID)0x1a, //Enum
                            Units.Unknown,//Units
                            0),
                        IsExternalSensor = true,
                        SensorName = ""
                    },
                    #endregion
                    //--------------------------
                    //***** NOTE: As of Firmware version 2.12, the MX-V1 sensors have been deprecated in favor of new MX-V2 sensors ******
                    //         The current header files to do not differentiate between the two sensor types (V1 and V2) and for data read 
                    //         from a logger connected to any of these sensors, there is therefore no differentiation.  The ProductCodeDecoder
                    //         function does differentiate between product codes and bases it's decode and display on the sensor that is swapped
                    //         onto the logger during the launch.  So while the data conversion and interpretation of values is the same, the
                    //         Sensor dialog can recognize the type swapped for launch.
                    #region MX-V1 (DEPRECATED), MX-V2 and S-V3 pressure sensors => cables with basic litho + XICN sensor attached
                    new SensorInfo
                    {
                        SID = 152,
                        SensorType = SENSOR_TYPEID.TYPE_Voltage,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Voltage, //Enum
                            Units.Voltage,//Units
                            152),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 150,
                                RealLow = 0,
                                RealHigh = 151.209675}},
                        ProductCode = "T-CON-ACT-150",
                        MeasurementType="Voltage",
                        IsExternalSensor = true,
                        SensorName = "T-CON-ACT-150"
                    },
                    new SensorInfo
                    {
                        SID = 153,
                        SensorType = SENSOR_TYPEID.TYPE_Voltage,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Voltage, //Enum
                            Units.Voltage,//Units
                            153),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 300,
                                RealLow = 0,
                                RealHigh = 302.41935}},
                        ProductCode = "T-CON-ACT-300",
                        MeasurementType="Voltage",
                        IsExternalSensor = true,
                        SensorName = "T-CON-ACT-300"
                    },
                    #endregion
                    #region MX-V3 Air Velocity sensors (hot-swappable) => air velocity, volt output
                    new SensorInfo
                    {
                        SID = 155,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            155),
                        UsPrecision = 2,
                        SiPrecision = 5,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 5,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 5,
                                RealLow = 0,
                                RealHigh = 5}}, // 0 - 5V
                        ProductCode = "T-DCI-F900-S-O",
                        MeasurementType="Air Velocity",
                        SensorName = "T-DCI-F900-S-O",
                        IsExternalSensor = true
                    },
                    new SensorInfo
                    {
                        SID = 156,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            156),
                        UsPrecision = 2,
                        SiPrecision = 4,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 10,
                                RealLow = 0,
                                RealHigh = 10}}, // - 10V 
                        ProductCode = "T-DCI-F900-S-P",
                        MeasurementType="Air Velocity",
                        SensorName = "T-DCI-F900-S-P",
                        IsExternalSensor = true
                    },
                    new SensorInfo
                    {
                        SID = 157,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            157),
                        UsPrecision = 2,
                        SiPrecision = 5,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 5,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 5,
                                RealLow = 0,
                                RealHigh = 5}},// 0 - 5V
                        ProductCode = "T-DCI-F900-L-O",
                        MeasurementType="Air Velocity",
                        SensorName = "T-DCI-F900-L-O",
                        IsExternalSensor = true
                    },
                    new SensorInfo
                    {
                        SID = 158,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            158),
                        UsPrecision = 2,
                        SiPrecision = 4,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 10,
                                RealLow = 0,
                                RealHigh = 10}},
                        ProductCode = "T-DCI-F900-L-P",
                        MeasurementType="Air Velocity",
                        SensorName = "T-DCI-F900-L-P",
                        IsExternalSensor = true
                    },

                    new SensorInfo
                    {
                        SID = 202,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            202),
                        UsPrecision = 3,
                        SiPrecision = 5,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 5,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 1,
                                RealLow = 0,
                                RealHigh = 1}},
                        ProductCode = "T-DCI-F300-1A3",
                        MeasurementType = "Air Velocity",
                        SensorName = "T-DCI-F300-1A3",
                        IsExternalSensor = true
                    },

                    new SensorInfo
                    {
                        SID = 203,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            203),
                        UsPrecision = 2,
                        SiPrecision = 4,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 10,
                                RealLow = 0,
                                RealHigh = 10}}, // - 10V 
                        ProductCode = "T-DCI-F300-1B3",
                        MeasurementType = "Air Velocity",
                        SensorName = "T-DCI-F300-1B3",
                        IsExternalSensor = true
                    },

                    new SensorInfo
                    {
                        SID = 204,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            204),
                        UsPrecision = 2,
                        SiPrecision = 4,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 20,
                                RealLow = 0,
                                RealHigh = 20}},
                        ProductCode = "T-DCI-F300-1C3",
                        MeasurementType = "Air Velocity",
                        SensorName = "T-DCI-F300-1C3",
                        IsExternalSensor = true
                    },

                    new SensorInfo
                    {
                        SID = 205,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            205),
                        UsPrecision = 3,
                        SiPrecision = 5,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 5,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 1,
                                RealLow = 0,
                                RealHigh = 1}},
                        ProductCode = "T-DCI-F350-W5A3",
                        MeasurementType = "Air Velocity",
                        SensorName = "T-DCI-F350-W5A3",
                        IsExternalSensor = true
                    },

                    new SensorInfo
                    {
                        SID = 206,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            206),
                        UsPrecision = 2,
                        SiPrecision = 4,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 10,
                                RealLow = 0,
                                RealHigh = 10}}, // - 10V 
                        ProductCode = "T-DCI-F350-W5B3",
                        MeasurementType = "Air Velocity",
                        SensorName = "T-DCI-F350-W5B3",
                        IsExternalSensor = true
                    },

                    new SensorInfo
                    {
                        SID = 207,
                        SensorType = SENSOR_TYPEID.TYPE_AirVelocity,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_AirVelocity, //Enum
                            Units.AirVelocity,//Units
                            207),
                        UsPrecision = 2,
                        SiPrecision = 4,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 0,
                                AlarmHigh = 20,
                                RealLow = 0,
                                RealHigh = 20}},
                        ProductCode = "T-DCI-F350-W5C3",
                        MeasurementType = "Air Velocity",
                        SensorName = "T-DCI-F350-W5C3",
                        IsExternalSensor = true
                    },
                    #endregion
                    #region T-CDI-CO2-SVGH-025-D-MBX cable sensor => CO2

                    new SensorInfo
                    {
                        SID = 194, SensorType = SENSOR_TYPEID.TYPE_CO2, DeviceSensor = new DynamicSensor(SENSOR_TYPEID.TYPE_CO2, // Enum
                            Units.CO2, // Units
                            194), UsPrecision = 2,
                        SiPrecision = 2,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]
                        {
                            new SensorInfo.SensorRange() {AlarmLow = 0, AlarmHigh = 2500, RealLow = 0, RealHigh = 2500}
                        },
                        ProductCode = "CABLE-CO2",
                        MeasurementType = "CO2",
                        IsExternalSensor = true,
                        SensorName = "CABLE-CO2"
                    },

                    #endregion

                    #region T-CDI-AIRFLOW-xxxxx-SV5H-Dmbx-SC2M cable sensor => Compressed Air Flow
                    new SensorInfo
                    {
                        SID = 162,
                        SensorType = SENSOR_TYPEID.TYPE_CompressedAirflow,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_CompressedAirflow, //Enum
                            Units.CompressedAirflow,//Units
                            162),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 1,
                                AlarmHigh = 160,
                                RealLow = -50,
                                RealHigh = 202.016125}},
                        ProductCode = "T-CDI-5200-10S",
                        MeasurementType = "Compressed Airflow",
                        SensorName = "T-CDI-5200-10S",
                        IsExternalSensor = true
                    },
                    new SensorInfo
                    {
                        SID = 161,
                        SensorType = SENSOR_TYPEID.TYPE_CompressedAirflow,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_CompressedAirflow, //Enum
                            Units.CompressedAirflow,//Units
                            161),
                        UsPrecision = 2,
                        SiPrecision = 2,
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = 3,
                                AlarmHigh = 350,
                                RealLow = -150,
                                RealHigh = 606.048375}},
                        ProductCode = "T-CDI-5400-20S",
                        MeasurementType = "Compressed Airflow",
                        SensorName = "T-CDI-5400-20S",
                        IsExternalSensor = true
                    },
                    #endregion
                    #region T-CDI-VERIS-H943PP-xxxA, T-CDI-VERIS-H953J-3x, T-CDI-VERIS-H955-xx clamp on CT/power sensors
                    new SensorInfo
                    {
                        SID = 166,
                        SensorType = SENSOR_TYPEID.TYPE_DCCurrent,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_DCCurrent, //Enum
                            Units.DCCurrent,//Units
                            166),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange()
                            { AlarmLow = -200,
                                AlarmHigh = 200,
                                RealLow = -300,
                                RealHigh = 204.03225}}, // 0 - 5V0 or 0 - 45V depending on selected full-scale 
                        ProductCode = "T-VER-971BP",
                        MeasurementType="DC Current",
                        SensorName = "T-VER-971BP",
                        IsExternalSensor = true
                    },
                    new SensorInfo
                    {
                        SID = 165,
                        SensorType = SENSOR_TYPEID.TYPE_DCCurrent,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_DCCurrent, //Enum
                            Units.DCCurrent,//Units
                            165),
                        UsPrecision = 4,
                        SiPrecision = 4,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[3]{
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 50, RealLow = 0, RealHigh = 50 }, // Pulse counter
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 100, RealLow = 0, RealHigh = 100 }, // RMS current //100A model
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 200, RealLow = 0, RealHigh = 200 }// RMS power //200A model
                        }, // Many more options
                        ProductCode = "T-VER-H970-200",
                        MeasurementType="DC Current",
                        SensorName = "T-VER-H970-200",
                        IsExternalSensor = true
                    },
                    #endregion
                    //------------------------
                    #region T-CDI-PXUL, PX3UL Duct Static Differential Pressure Sensors
                    new SensorInfo
                    {
                        SID = 182,
                        SensorType = SENSOR_TYPEID.TYPE_DifferentialPressure,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_DifferentialPressure, //Enum
                            Units.DifferentialPressure,//Units
                            182),
                        UsPrecision = 7,
                        SiPrecision = 6,
                        LCDUsPrecision = 7,
                        LCDSiPrecision = 6,
                        SensorRanges = new SensorInfo.SensorRange[7]{
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.1, RealLow = 0, RealHigh = 0.24884},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.25, RealLow = 0, RealHigh = 0.6221},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.5, RealLow = 0, RealHigh = 1.2442},

                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 1, RealLow = 0, RealHigh = 2.4884},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 2.5, RealLow = 0, RealHigh = 6.221},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 5, RealLow = 0, RealHigh = 12.442},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 10, RealLow = 0, RealHigh = 24.884}
                        }, // Many more options
                        ProductCode = "T-VER-PXU-L",
                        MeasurementType = "Differential Pressure",
                        SensorName = "T-VER-PXU-L",
                        IsExternalSensor = true
                    },
                    new SensorInfo
                    {
                        SID = 183,
                        SensorType = SENSOR_TYPEID.TYPE_DifferentialPressure,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_DifferentialPressure, //Enum
                            Units.DifferentialPressure,//Units
                            183),
                        UsPrecision = 7,
                        SiPrecision = 6,
                        LCDUsPrecision = 7,
                        LCDSiPrecision = 6,
                        SensorRanges = new SensorInfo.SensorRange[7]{
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.1, RealLow = 0, RealHigh = 0.24884},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.25, RealLow = 0, RealHigh = 0.6221},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.5, RealLow = 0, RealHigh = 1.2442},

                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 1, RealLow = 0, RealHigh = 2.4884},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 2.5, RealLow = 0, RealHigh = 6.221},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 5, RealLow = 0, RealHigh = 12.442},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 10, RealLow = 0, RealHigh = 24.884}
                        }, // Many more options
                        ProductCode = "T-VER-PXU-X",
                        MeasurementType = "Differential Pressure",
                        IsExternalSensor = true,
                        SensorName = "T-VER-PXU-X"
                    },
                    new SensorInfo
                    {
                        SID = 184,
                        SensorType = SENSOR_TYPEID.TYPE_DifferentialPressure,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_DifferentialPressure, //Enum
                            Units.DifferentialPressure,//Units
                            184),
                        UsPrecision = 7,
                        SiPrecision = 6,
                        LCDUsPrecision = 7,
                        LCDSiPrecision = 6,
                        SensorRanges = new SensorInfo.SensorRange[7]{
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.1, RealLow = 0, RealHigh = 0.24884},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.25, RealLow = 0, RealHigh = 0.6221},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 0.5, RealLow = 0, RealHigh = 1.2442},

                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 1, RealLow = 0, RealHigh = 2.4884},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 2.5, RealLow = 0, RealHigh = 6.221},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 5, RealLow = 0, RealHigh = 12.442},
                            new SensorInfo.SensorRange() { IsUSUnits = true, AlarmLow = 0, AlarmHigh = 10, RealLow = 0, RealHigh = 24.884}
                        }, // Many more options
                        ProductCode = "T-VER-PX3UL",
                        MeasurementType="Differential Pressure",
                        IsExternalSensor = true,
                        SensorName = "T-VER-PX3UL"
                    },
                    #endregion
                    //------------------------
                    #region T-CDI Gauge Pressure Sensors
                    new SensorInfo
                    {
                        SID = 176,
                        SensorType = SENSOR_TYPEID.TYPE_GaugePressure,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_GaugePressure, //Enum
                            Units.GaugePressure,//Units
                            176),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 100, RealLow = 0, RealHigh = 100} // 0-100 PSI
                        },
                        ProductCode = "T-ASH-G2-100", 
                        MeasurementType="Gauge-Pressure",
                        IsExternalSensor = true,
                        SensorName = "T-ASH-G2-100"
                    },
                    new SensorInfo
                    {
                        SID = 177,
                        SensorType = SENSOR_TYPEID.TYPE_GaugePressure,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_GaugePressure, //Enum
                            Units.GaugePressure,//Units
                            177),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 200, RealLow = 0, RealHigh = 200} // 0-200 PSI
                        },
                        ProductCode = "T-ASH-G2-200", 
                        MeasurementType="Gauge-Pressure",
                        IsExternalSensor = true,
                        SensorName = "T-ASH-G2-200"
                    },
                    new SensorInfo
                    {
                        SID = 178,
                        SensorType = SENSOR_TYPEID.TYPE_GaugePressure,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_GaugePressure, //Enum
                            Units.GaugePressure,//Units
                            178),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 500, RealLow = 0, RealHigh = 500}
                        }, // 0-500 PSI
                        ProductCode = "T-ASH-G2-500", 
                        MeasurementType="Gauge-Pressure",
                        IsExternalSensor = true,
                        SensorName = "T-ASH-G2-500"
                    },
                    #endregion
                    //------------------------
                    #region T-CDI-VERIS-H8044-100 Power sensor
                    new SensorInfo
                    {
                        SID = 208,
                        SensorType = SENSOR_TYPEID.TYPE_Power,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_Power, //Enum
                            Units.Power,//Units
                            208),
                        UsPrecision = 3,
                        SiPrecision = 3,
                        LCDUsPrecision = 3,
                        LCDSiPrecision = 3,
                        SensorRanges = new SensorInfo.SensorRange[1]{
                            new SensorInfo.SensorRange() { AlarmLow = -20.79, AlarmHigh = 83.98, RealLow = -20.785, RealHigh = 83.9781031625} // 100A sensor with 240V input
                        }, // 200A sensor with 400V output is: Alarm low -208, Alarm high 415.8, Real Low -225.761428125, RealHigh 451.5229125
                        ProductCode = "T-VER-8044-100", 
                        MeasurementType="Power",
                        IsExternalSensor = true,
                        SensorName = "T-VER-8044-100"
                    },
                    #endregion
                    //------------------------
                    #region T-CDI-ACT-VOC-0-10-SV5H-DMBX T-TRON-VOC Total Volatile Organic Compound (TVOC) 
                    new SensorInfo
                    {
                        SID = 198,//needs xicn ranging for TVOC
                        SensorType = SENSOR_TYPEID.TYPE_VolatileOgranicCompound,
                        DeviceSensor = new DynamicSensor(
                            SENSOR_TYPEID.TYPE_VolatileOgranicCompound, //Enum
                            Units.VolatileOrganicCompound,//Units
                            198),
                        UsPrecision = 4,
                        SiPrecision = 4,
                        LCDUsPrecision = 4,
                        LCDSiPrecision = 4,
                        SensorRanges = new SensorInfo.SensorRange[3]{
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 10, RealLow = -2.5, RealHigh = 10.10080625},
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 100, RealLow = -25, RealHigh = 101.0080625},
                            new SensorInfo.SensorRange() { AlarmLow = 0, AlarmHigh = 1000, RealLow = -250, RealHigh = 1010.080625}
                        },
                        ProductCode = "T-ION-TVOC", 
                        MeasurementType="Volatile Organic Compound",
                        IsExternalSensor = true,
                        SensorName = "T-ION-TVOC"
                    },
                    #endregion
                    //------------------------
                    #region Fake sensors => Not Connected and Error

                    new SensorInfo
                    {
                        SID = 254,
                        SensorType = SENSOR_TYPEID.TYPE_Unknown,
                        UsPrecision = 0,
                        SiPrecision = 0,
                        SensorName = "Not Connected",
                        IsExternalSensor = true,
                        SensorRanges = new SensorInfo.SensorRange[0]
                        {
                        }
                    },
                    new SensorInfo
                    {
                        SID = 253,
                        SensorType = SENSOR_TYPEID.TYPE_Unknown,
                        UsPrecision = 2,
                        SiPrecision = 2, 
                        LCDUsPrecision = 2,
                        LCDSiPrecision = 2, 
                        IsExternalSensor = true,
                        SensorRanges = new SensorInfo.SensorRange[0]
                        {
                        }
                    },
                    new SensorInfo
                    {
                        SID = 255,
                        SensorType = SENSOR_TYPEID.TYPE_Unknown,
                        UsPrecision = 0,
                        SiPrecision = 0,
                        LCDUsPrecision = 0,
                        LCDSiPrecision = 0,
                        SensorName = "Error",
                        SensorRanges = new SensorInfo.SensorRange[0],
                    },
                    #endregion

                    #region Dew Point Sensor 

                    new SensorInfo
                    {SID = 96, SensorType = SENSOR_TYPEID.TYPE_DewPoint,
                       DeviceSensor = new DewPointSensor60(),
                        UsPrecision = 2, SiPrecision = 2, LCDUsPrecision = 2, LCDSiPrecision = 2,
                           SensorRanges = new SensorInfo.SensorRange[0]{
                    },
                        ProductCode = "MX-TEMP",
                        MeasurementType = "Dew Point",
                        IsExternalSensor = false,
                        SensorName = "DewPointSensor60",
                    },
        #endregion
        #endregion
                };
        #region Static reference lookup

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read, which constructs
        /// the object and stores it here. Later reads return that same object. Nothing else assigns
        /// the field, so there is no way to reset the singleton. The static table and allow-list
        /// above do not depend on it and are usable without ever creating an instance.
        /// </summary>
        static SensorDefProperties instance = null;
#endregion
	
        /// <summary>
        /// One row of SensorTable: identifier, display settings, ranges and a device-sensor object.
        /// Most setters are internal, so outside the assembly a row can be read but only SID,
        /// SensorName, SensorType, the four precisions and MeasurementType can be reassigned. Rows
        /// live in a static list and GetSensorList and FromSID hand out the same instances. Any
        /// change made through a returned object is therefore seen by every later lookup of that
        /// row.
        /// </summary>
        public class SensorInfo
        {
            /// <summary>
            /// Holds the device-sensor object. It is set either by the table's initializer or
            /// lazily by the DeviceSensor getter, and remains null until one of those happens.
            /// </summary>
            private DeviceSensors _deviceSensor;
            /// <summary>
            /// Byte-sized identifier, so valid values are 0 to 255. The table uses 0, 253, 254 and
            /// 255 for placeholder rows and repeats several values, so SID alone is not a unique
            /// key. FromSID resolves duplicates by picking the first row.
            /// </summary>
            public byte SID { get; set; }
      /// <summary>
      /// Defaults to an empty string rather than null. Rows that never set a name, such as SID 127
      /// and SID 253, therefore report "".
      /// </summary>
      public string SensorName { get; set; } = "";
            /// <summary>
            /// Set explicitly on every row in the table. Rows sharing a SID can still differ here:
            /// the two SID 44 rows use TYPE_Pressure and Type_BarometricPressure respectively, and
            /// FromSID(44) returns the TYPE_Pressure one.
            /// </summary>
            public SENSOR_TYPEID SensorType { get; set; }
            /// <summary>
            /// The four precision integers default to 2 when a row omits them. Across the table
            /// they range from 0 (the SID 0, 254 and 255 rows and the SID 48 LCD SI value) up to 7
            /// (US precision on SIDs 182 to 184).
            /// </summary>
            public int UsPrecision { get; set; } = 2;
            /// <summary>
            /// Can differ from UsPrecision on the same row. For example, SID 42 uses 4 for US and 3
            /// for SI, and SID 46 uses 4 and 5.
            /// </summary>
            public int SiPrecision { get; set; } = 2;
            /// <summary>
            /// The LCD pair is set independently of the non-LCD pair. The SID 48 rows keep
            /// SiPrecision 2 but LCDSiPrecision 0, and the SID 149 rows use 3 and 2.
            /// </summary>
            public int LCDUsPrecision { get; set; } = 2;
            /// <summary>
            /// Same default of 2 as the other precisions. It applies unchanged to the SID 0 and 254
            /// rows, which set only UsPrecision and SiPrecision.
            /// </summary>
            public int LCDSiPrecision { get; set; } = 2;
            /// <summary>
            /// False unless a row sets it. Only the rows for SIDs 33, 34 (both), 144, 149 (both)
            /// and 150 set it to true. The setter is internal, so outside callers cannot change it.
            /// </summary>
            public bool IsInvertedRange { get; internal set; }
            /// <summary>
            /// Never returns null to callers: the getter fills the field on first read when the row
            /// did not supply an object. The same instance then stays attached to the shared row.
            /// </summary>
            public DeviceSensors DeviceSensor
            {
              // Rows with SIDs 127, 253, 254 and 255 supply no DeviceSensor in the table, so they
              // reach the creation branch below on their first read.
              get
                {
                    // Checks for null on every read, so a value set through the internal setter is
                    // kept, while a null assignment causes a fresh object to be built on the next
                    // read.
                    if (_deviceSensor == null)
            {
              // Builds the fallback object from the row's own SID. For the SID 254 row, the first
              // read creates DynamicSensor(254) and caches it in the field.
              _deviceSensor = new DynamicSensor(SID);
            }
                    // Returns the cached object, so repeated reads of one row yield the same
                    // instance. Since rows are shared through SensorTable, every caller of that
                    // row shares it too.
                    return _deviceSensor;
                }
              // Internal so that the table's object initializers can assign a concrete sensor.
              // Code outside the assembly can only read the property.
              internal set
                {
                  // Stores the value as-is with no validation. A later get replaces a null here
                  // with a DynamicSensor built from SID.
                  _deviceSensor = value;
                }
              }

            /// <summary>
            /// Linear search of SensorTable by SID. It returns the first matching row in table
            /// order. For example, FromSID(43) yields AbsolutePressureSensor2B, not the _32bit row,
            /// and FromSID(48) yields LightSensor30, not the analog row.
            /// </summary>
            internal static SensorInfo FromSID(byte sid)
            {
                // FirstOrDefault yields null when no row has the SID. For instance, SID 200
                // matches no row in the table as written, while SID 0 matches the placeholder row.
                SensorInfo sensorInfo = SensorTable.FirstOrDefault(s => s.SID == sid);

                // Callers must handle a null result. No default row is substituted and nothing is
                // logged.
                return sensorInfo;
            
            }

            /// <summary>
            /// One min/max pair of alarm bounds and one of real bounds. A row may hold none, one,
            /// or several of these in SensorRanges, for example three for SID 165 and seven for
            /// SIDs 182 to 184. All setters are internal, so outside code only reads them.
            /// </summary>
            public class SensorRange
            {
                /// <summary>
                /// False by default. The table sets it to true only in the seven ranges of each of
                /// SIDs 182, 183 and 184.
                /// </summary>
                public bool IsUSUnits { get; internal set; } = false;
                /// <summary>
                /// AlarmLow and AlarmHigh equal RealLow and RealHigh on many rows but not all. For
                /// example, SID 162 has alarm 1 to 160 but real -50 to 202.016125, and SID 33 has
                /// AlarmLow -20 but RealLow -20.02.
                /// </summary>
                public double AlarmLow { get; internal set; }
                /// <summary>
                /// Upper alarm bound. On SID 166 it is 200 while RealHigh is 204.03225, so the
                /// alarm span sits inside the real span at the top as well as the bottom.
                /// </summary>
                public double AlarmHigh { get; internal set; }
                /// <summary>
                /// Lower real bound. It can be below AlarmLow (SID 166 pairs -300 with -200) and
                /// can be negative even when AlarmLow is 0, as in the SID 198 ranges.
                /// </summary>
                public double RealLow { get; internal set; }
                /// <summary>
                /// Upper real bound. In the SID 198 ranges it scales with the alarm bound:
                /// 10.10080625 for 10, 101.0080625 for 100 and 1010.080625 for 1000.
                /// </summary>
                public double RealHigh { get; internal set; }
            }
            /// <summary>
            /// May be null (rows for SIDs 127 and 46 never set it), an empty array (SIDs 253, 254,
            /// 255 and 96), or hold one or more ranges. Code indexing it must check for both null
            /// and length.
            /// </summary>
            public SensorRange[] SensorRanges { get; internal set; }
            /// <summary>
            /// False unless set. GetSensorList uses it to build its fallback list, so toggling it
            /// on a row adds that row to, or removes it from, that list.
            /// </summary>
            public bool IsExternalSensor { get; internal set; }
            /// <summary>
            /// False by default. Only the rows for SIDs 130, 132, 133, 134 and 143 set it to true.
            /// </summary>
            public bool AllowsCustomScaling { get; internal set; } = false;
            /// <summary>
            /// Defaults to an empty string. It is not unique across rows: MX-DP is used by SIDs 42,
            /// 46 and 81, MX-TEMP by SIDs 33 and 96, and CX-TEMP-PRB-2 by SIDs 69 and 80.
            /// </summary>
            public string ProductCode { get; internal set; } = string.Empty;
            /// <summary>
            /// Unlike most properties here, its setter is public. An assignment through any
            /// returned row changes the shared SensorTable entry for all later lookups. Rows that
            /// omit it, such as SIDs 253, 254, 255 and 0, report an empty string.
            /// </summary>
            public string MeasurementType { get; set; } = string.Empty;
        }
        /// <summary>
        /// Assigned once in the constructor and read only in PopulateSensorDictionary. The catch
        /// there logs with ?., so a null logger does not raise a second exception.
        /// </summary>
        private readonly ILogger _logger = null;
        /// <summary>
        /// Private, so the only way to obtain an object is through Instance, which calls this at
        /// most once by assigning the shared field.
        /// </summary>
        private SensorDefProperties()
        {
            // The logger is resolved once here and is both kept for logging and handed to
            // DevicePropertiesOperation in PopulateSensorDictionary. An exception thrown here
            // propagates out of the first Instance read, leaving the instance field null.
            _logger = NorsaFen.Current.GetInstance<ILogger>("");
        }

        /// <summary>
        /// This class represents the singleton properties retrieved from the supported device sensors and used
        /// by the SDK to define a sensor identifier and its unit types as well as values
        /// </summary>
        public static SensorDefProperties Instance => instance ?? (instance = new SensorDefProperties());

      /// <summary>
      /// Null until PopulateSensorDictionary succeeds, and unrelated to SensorTable. Its public
      /// setter lets any caller replace or clear it, and SensorCount reflects whatever it holds at
      /// call time.
      /// </summary>
      public Dictionary<string, PropertyEntry> SensorProperties { get; set; }
        /// <summary>
        /// Loads the property dictionary from a file named Sensors.yml and stores the result in
        /// SensorProperties. Any exception from that load is caught and logged at debug level,
        /// after which SensorProperties keeps its previous value, which is null on a first call.
        /// Calling it again reloads the file and replaces the dictionary.
        /// </summary>
        public void PopulateSensorDictionary()
        {
            // The try covers both constructing the operation object and loading the file, so a
            // failure in either is swallowed rather than propagated to the caller.
            try
      {
				// A new operation object is created on every call and shares this instance's
				// logger. It is not kept after the method returns.
				DevicePropertiesOperation dpo = new DevicePropertiesOperation(_logger);
				// The result is assigned directly, so a null returned from the load sets
				// SensorProperties to null without reaching the catch.
				SensorProperties = dpo.PopulateSensorProperties("Sensors.yml");
			}
			catch(Exception ex)
			{
				// Only the exception message is logged, at debug level. The caller gets no return
				// value or exception and must check SensorProperties or SensorCount to tell
				// whether the load succeeded.
				_logger?.Debug("PopulateSensorDictionary: Caught exception " + ex.Message + 
					" when populating sensors dictionary");
			}
        }
        /// <summary>
        /// Counts entries in the file-based SensorProperties dictionary, not rows in SensorTable.
        /// Before PopulateSensorDictionary succeeds it returns 0.
        /// </summary>
        public int SensorCount()
        {
            // The null test makes 0 ambiguous: it means either the dictionary was never loaded,
            // the load failed, or the loaded dictionary was empty.
            if (SensorProperties != null)
                return SensorProperties.Count;
            else
                return 0;
        }

    }
}
