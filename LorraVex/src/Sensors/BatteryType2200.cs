using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery used by the Hobo Pendant P/N: UA-002-64 USB
  /// </summary>
  public class BatteryType2200 : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_FULL_VOLTAGE = 2.9f;
    const float kBATTERY_TWO_THIRDS_VOLTAGE = 2.7f;
    const float kBATTERY_ONE_THIRD_VOLTAGE = 2.53f;
    readonly double FullRaw = Math.Pow(2, 8) - 1;

    /// <summary>
    /// Battery used by the Hobo Pendant P/N: UA-002-64 USB
    /// </summary>
    public BatteryType2200()
      : base(null, 1, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery used by the Hobo Pendant P/N: UA-002-64 USB
    /// </summary>
    public BatteryType2200(ILogger logger, int decimalPlaces)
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
      BatteryType2200 clone = new BatteryType2200();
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
      // Example: raw 215 gives 215 / 76.64, about 2.81 V, in the 66 percent band.
      return rawData[0] / (double)76.64;
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      var value = realValue;
      // Returns coarse steps of 100, 66, 33 or 0 rather than a continuous percentage; only
      // voltages above 2.9 report full.
      if (value > kBATTERY_FULL_VOLTAGE)
        return 100;
      if (value >= kBATTERY_TWO_THIRDS_VOLTAGE)
        return 66;
      if (value >= kBATTERY_ONE_THIRD_VOLTAGE)
        return 33;
      return 0;
    }
    public bool IsLowBattery(double realValue)
    {
      // Below 2.7 V is low, which is every reading that maps to 33 or 0.
      return realValue < kBATTERY_TWO_THIRDS_VOLTAGE;
    }
  }
}
