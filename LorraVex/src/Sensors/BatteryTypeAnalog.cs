using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery Battery Type Analog with Half Scale Vbatt (N80-001-01 MX1101 Products)
  /// </summary>
  public class BatteryTypeAnalog : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_FULL_VOLTAGE = (float)3.0072;
    const float kBATTERY_LOW_VOLTAGE = (float)2.0000;
    const float kBATTERY_DEAD_VOLTAGE = (float)1.609487;
    readonly double FullRaw = Math.Pow(2, 8) - 1;
    readonly double VrefValue = 70.83;

    /// <summary>
    /// Battery Battery Type Analog with Half Scale Vbatt (N80-001-01 MX1101 Products)
    /// </summary>
    public BatteryTypeAnalog()
      : base(null, 3, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery Battery Type Analog with Half Scale Vbatt (N80-001-01 MX1101 Products)
    /// </summary>
    public BatteryTypeAnalog(ILogger logger, int decimalPlaces)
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
      BatteryTypeAnalog clone = new BatteryTypeAnalog();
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
      // VrefValue is used as a divisor, counts per volt; example: raw 142 gives 142 / 70.83, about
      // 2.0 V.
      return rawData[0] / VrefValue;
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      var value = realValue;
      // Linear from dead to full with no clamp, so values above 3.0072 V exceed 100 and values
      // below 1.609487 V go negative.
      return (100.0 / (kBATTERY_FULL_VOLTAGE - kBATTERY_DEAD_VOLTAGE)) * (value - kBATTERY_DEAD_VOLTAGE);
    }
    public bool IsLowBattery(double realValue)
    {
      return realValue < kBATTERY_LOW_VOLTAGE;
    }
  }
}
