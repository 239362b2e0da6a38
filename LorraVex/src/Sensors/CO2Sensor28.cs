using System;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  /// <summary>
  /// CO2 Sensor used in UX120-006X
  /// </summary>
  internal class CO2Sensor28 : DeviceSensors, ISensorInterface
  {
    public bool UseCO2AutoCalibration { get; set; }
    public bool UseCO2AltitudeCompensation { get; set; }
    public bool UseCO2ManualCalibration { get; set; }
    /// <summary>
    /// Stored in feet regardless of AltitudeUnitsInEnglish; that flag does not change this value
    /// here.
    /// </summary>
    public double AltitudeValue { get; set; } // always feet
    public bool AltitudeUnitsInEnglish { get; set; }

    readonly double FullRaw = Math.Pow(2, 14);

    /// <summary>
    /// CO2 Sensor used in UX120-006X
    /// </summary>
    public CO2Sensor28()
      : base(null, 0, (byte)AllSensorDescriptors.CO2)
    {
      DisplayPattern = "###";
      Units = "ppm";
      //AutoCalibrate
      UseCO2AutoCalibration = true;
      //ManualCalibrate
      UseCO2ManualCalibration = true;
      //AltitudeCompensation
      UseCO2AltitudeCompensation = false;
      AltitudeValue = 0;
      AltitudeUnitsInEnglish = true;
      USUnits = "ppm";
      SIUnits = "ppm";
      Unit = LorraVex.Utilities.Units.CO2;
    }
    /// <summary>
    /// CO2 Sensor used in UX120-006X
    /// </summary>
    public CO2Sensor28(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.CO2)
    {
      DisplayPattern = "###";
      Units = "ppm";
      //AutoCalibrate
      UseCO2AutoCalibration = true;
      //ManualCalibrate
      UseCO2ManualCalibration = true;
      //AltitudeCompensation
      UseCO2AltitudeCompensation = false;
      AltitudeValue = 0;
      AltitudeUnitsInEnglish = true;
      Unit = LorraVex.Utilities.Units.CO2;
    }

    /// <summary>
    /// Creates a copy of the parameter being extended. To allow for inheritance, required to copy base members.
    /// </summary>
    /// <returns></returns>
    public override DeviceSensors Clone()
    {
      CO2Sensor28 clone = new CO2Sensor28();
      CloneData(clone);
      return clone;
    }

    /// <summary>
    /// Conversion from parsed raw data, using conversion equation
    /// </summary>
    /// <param name="rawData"></param>
    /// <returns></returns>
    public override double Xfer(int[] rawData, bool convertUnits)
    {
      // Raw counts are already in ppm, so no scaling is applied.
      return rawData[0];
    }
    public override double Xfer(int rawData, double avgValue)
    {
      // Overrides the base midpoint-delta logic so averaging returns the raw value unchanged.
      return rawData;
    }

    // Altitude compensation value. Should be set (writeable) only if 
    // #UseCO2AutoCalibration is false. Limited to a range of 
    // 0 ppm to 5000 ppm.
    //
    // Calculated reading = Actual ppm - Abscissa of axis of symmetry
    //
    // formula derived from equation found on a spread sheet.
    public int AltitudeToCompensationValue(double altitudeFeet)
    {
      var b = 1.33856994e-05;
      var m = 0.248236975;
      var yInt = 8226.35872;
      // Altitude is clamped to -1000 through 18000 feet before the quadratic is applied.
      var x = (altitudeFeet <= 18000) ? altitudeFeet : 18000;
      x = (x >= -1000) ? x : -1000;

      // Truncated toward zero; example: 0 feet gives 8226 and 1000 feet gives about 8488.
      int val = (int)(b * x * x + m * x + yInt);

      return val;
    }

    public override bool UsesRealForLimits()
    {
      // Limits for this sensor are in ppm rather than the session's real range, so the base
      // RealHigh and RealLow are not used.
      return false;
    }
  }
}
