using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery Battery Type 1.3. Used by Hobo Energy Logger (H21-001)
  /// </summary>
  public class BatteryType13 : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_FULL_VOLTAGE = (float)6.0;
    const float kBATTERY_LOW_VOLTAGE = (float)4.4;
    const float kBATTERY_DEAD_VOLTAGE = (float)3.6;
    const float kBATTERY_DELTA_VOLTAGE = kBATTERY_FULL_VOLTAGE - kBATTERY_DEAD_VOLTAGE;
    readonly double FullRaw = Math.Pow(2, 8) - 1;
    readonly double VrefValue = (float)10.0;

    /// <summary>
    /// Battery Battery Type 1.3. Used by Hobo Energy Logger (H21-001)
    /// </summary>
    public BatteryType13()
      : base(null, 3, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery Battery Type 1.3. Used by Hobo Energy Logger (H21-001)
    /// </summary>
    public BatteryType13(ILogger logger, int decimalPlaces)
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
      BatteryType13 clone = new BatteryType13();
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
      // Scales an 8-bit reading to 0 to 10 V; example: raw 153 gives 10 / 255 * 153 = 6.0 V, which
      // is full.
      return (VrefValue / FullRaw) * rawData[0];
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      // Force it to be within the range kBATTERY_DEAD_VOLTAGE to kBATTERY_FULL_VOLTAGE
      var value = realValue;
      // Clamp to 3.6 to 6.0 V; example: 4.8 V gives (4.8 - 3.6) / 2.4 * 100 = 50.
      value = value > kBATTERY_DEAD_VOLTAGE ? value : kBATTERY_DEAD_VOLTAGE;
      value = value <= kBATTERY_FULL_VOLTAGE ? value : kBATTERY_FULL_VOLTAGE;
      // Convert it to a percentage
      return (value - kBATTERY_DEAD_VOLTAGE) / kBATTERY_DELTA_VOLTAGE * 100;
    }
    public bool IsLowBattery(double realValue)
    {
      // Strict comparison: exactly 4.4 V is not low.
      return realValue < kBATTERY_LOW_VOLTAGE;
    }
  }
}
