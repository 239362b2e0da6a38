using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Not implemented. unidentified battery calculations (H8-002-D8).
  /// </summary>
  public class BatteryType00 : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_FULL_VOLTAGE = 2.9f;
    const float kBATTERY_TWO_THIRDS_VOLTAGE = 2.7f;
    const float kBATTERY_ONE_THIRD_VOLTAGE = 2.53f;
    readonly double FullRaw = Math.Pow(2, 8) - 1;

    /// <summary>
    /// Battery Battery (H8-002-D8). unidentified battery calculations.
    /// </summary>
    public BatteryType00()
      : base(null, 3, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery Battery (H8-002-D8). unidentified battery calculations.
    /// </summary>
    public BatteryType00(ILogger logger, int decimalPlaces)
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
      BatteryType00 clone = new BatteryType00();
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
      // Example: raw 100 gives 1.2 * 100 / 45.9, about 2.61 V, which falls in the 33 percent band
      // below.
      return (1.2f * rawData[0]) / (double)45.9;
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      var rv = realValue;
      // Strictly greater than full voltage is needed for 100; exactly 2.9 reports 66.
      if (rv > kBATTERY_FULL_VOLTAGE) return 100;
      if (rv >= kBATTERY_TWO_THIRDS_VOLTAGE) return 66;
      if (rv >= kBATTERY_ONE_THIRD_VOLTAGE) return 33;
      return 0;
    }
    public bool IsLowBattery(double realValue)
    {
      // Low battery is flagged below the two-thirds threshold, so anything reporting 33 or 0 is
      // low.
      return realValue < kBATTERY_TWO_THIRDS_VOLTAGE;
    }
  }
}
