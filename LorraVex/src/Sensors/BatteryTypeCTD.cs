using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery used by the HOBO U24 Conductivity Logger Type (U24-001) and the HOBO U24 10-meter Conductivity Logger Type (U24-001-10m)
  /// </summary>
  public class BatteryTypeCTD : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_LOW_VOLTAGE = 6.2f;

    /// <summary>
    /// Battery used by the HOBO U24 Conductivity Logger Type (U24-001) and the HOBO U24 10-meter Conductivity Logger Type (U24-001-10m)
    /// </summary>
    public BatteryTypeCTD()
      : base(null, 3, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery used by the HOBO U24 Conductivity Logger Type (U24-001) and the HOBO U24 10-meter Conductivity Logger Type (U24-001-10m)
    /// </summary>
    public BatteryTypeCTD(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }

    /// <summary>
    /// Creates a copy of the parameter being extended. To allow for inheritance, required to copy base members.
    /// </summary>
    /// <returns></returns>
    public override DeviceSensors Clone()
    {
      BatteryTypeCTD clone = new BatteryTypeCTD();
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
      // Example: raw 220 gives 220 / 35.41, about 6.21 V, just above the low threshold.
      return (rawData[0] / 35.41);
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      // The floor is 1 rather than 0, and the polynomial is used only strictly between 5.7 and 7.0
      // V.
      if (realValue <= 5.7)
      {
        return 1;
      }
      else if (realValue >= 7.0)
      {
        return 100;
      }
      else
      {
        // A fourth-order polynomial in volts; its large terms nearly cancel, so coefficients must
        // keep their full precision.
        double efficiency = 158701.6 + (-102268.9 * realValue) + (24669.06 * Math.Pow(realValue, 2)) +
          (-2641.02 * Math.Pow(realValue, 3)) + (105.9422 * Math.Pow(realValue, 4));

        // Clamps the polynomial result to the 1 to 100 range, matching the endpoints returned
        // outside the band.
        efficiency = (efficiency < 1) ? 1 : efficiency;
        efficiency = (efficiency > 100) ? 100 : efficiency;

        return efficiency;
      }
    }
    public bool IsLowBattery(double realValue)
    {
      return realValue < kBATTERY_LOW_VOLTAGE;
    }
  }
}
