using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery Type used Hobo Black alrm Temp/RH
  /// (U12-013)
  /// </summary>
  public class BatteryType11 : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_FULL_VOLTAGE = (float)3.0;
    const float kBATTERY_LOW_VOLTAGE = (float)2.2;
    const float kBATTERY_DEAD_VOLTAGE = (float)1.8;
    const float kBATTERY_DELTA_VOLTAGE = kBATTERY_FULL_VOLTAGE - kBATTERY_DEAD_VOLTAGE;
    readonly double FullRaw = Math.Pow(2, 8) - 1;
    readonly double VrefValue = 2.5;


    /// <summary>
    /// Battery Battery Type1. Used by Hobo Black alrm Temp/RH
    /// </summary>
    public BatteryType11()
      : base(null, 3, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery Battery Type1. Used by Hobo Black alrm Temp/RH
    /// </summary>
    public BatteryType11(ILogger logger, int decimalPlaces)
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
      BatteryType11 clone = new BatteryType11();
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
      // The divisor is 128 rather than FullRaw; example: raw 100 gives 2.5 / 128 * 100, about 1.95
      // V.
      return (VrefValue / 128) * rawData[0];
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      // Force it to be within the range kBATTERY_DEAD_VOLTAGE to kBATTERY_FULL_VOLTAGE
      var value = realValue;
      // Clamp to the dead to full range so the percentage stays within 0 to 100; example: 2.4 V
      // gives (2.4 - 1.8) / 1.2 * 100 = 50.
      value = value > kBATTERY_DEAD_VOLTAGE ? value : kBATTERY_DEAD_VOLTAGE;
      value = value <= kBATTERY_FULL_VOLTAGE ? value : kBATTERY_FULL_VOLTAGE;
      // Convert it to a percentage
      return (value - kBATTERY_DEAD_VOLTAGE) / kBATTERY_DELTA_VOLTAGE * 100;
    }
    public bool IsLowBattery(double realValue)
    {
      // Inclusive comparison: exactly 2.2 V counts as low here, while most other battery types use
      // strict less-than.
      return realValue <= kBATTERY_LOW_VOLTAGE;
    }
  }
}
