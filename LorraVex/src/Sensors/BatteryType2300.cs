using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery used by the Hobo Pendent USB P/N: UA-002-64 Light
  /// </summary>
  public class BatteryType2300 : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float k100_BATTERY_VOLTAGE = (float)3.50;
    const float k75_BATTERY_VOLTAGE = (float)3.20;
    const float k50_BATTERY_VOLTAGE = (float)3.00;
    const float k25_BATTERY_VOLTAGE = (float)2.95;
    // Battery voltage levels
    const float kBATTERY_FULL_VOLTAGE = (float)3.60;
    const float kBATTERY_LOW_VOLTAGE = (float)3.10;
    const float kBATTERY_DEAD_VOLTAGE = (float)2.90;
    readonly double FullRaw = Math.Pow(2, 8) - 1;

    /// <summary>
    /// Battery used by the Hobo Pendent USB P/N: UA-002-64 Light
    /// </summary>
    public BatteryType2300()
      : base(null, 1, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery used by the Hobo Pendent USB P/N: UA-002-64 Light
    /// </summary>
    public BatteryType2300(ILogger logger, int decimalPlaces)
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
      BatteryType2300 clone = new BatteryType2300();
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
      // Same scaling as BatteryType00; example: raw 125 gives 1.2 * 125 / 45.9, about 3.27 V.
      return (1.2f * rawData[0]) / (double)45.9;
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      var rv = realValue;
      // The 100 percent point is k100 (3.50 V), not kBATTERY_FULL_VOLTAGE; 3.60 is not used in the
      // percentage.
      if (rv > k100_BATTERY_VOLTAGE)
        return 100;
      // Checked before the bands so the lowest band never sees a voltage at or below 2.90 and its
      // fraction stays positive.
      if (rv <= kBATTERY_DEAD_VOLTAGE)
        return 0;
      else
      {
        double deltaV, deltaP;
        double percentageFloorInRange;
        // Each band spans 25 percent, interpolated linearly; example: 3.35 V gives (3.35 - 3.20) /
        // 0.30 * 25 + 75 = 87.5.
        if (rv >= k75_BATTERY_VOLTAGE)
        {
          deltaV = (k100_BATTERY_VOLTAGE - k75_BATTERY_VOLTAGE);
          deltaP = rv - k75_BATTERY_VOLTAGE;
          percentageFloorInRange = 75;
        }
        else if (rv >= k50_BATTERY_VOLTAGE)
        {
          deltaV = (k75_BATTERY_VOLTAGE - k50_BATTERY_VOLTAGE);
          deltaP = rv - k50_BATTERY_VOLTAGE;
          percentageFloorInRange = 50;
        }
        else if (rv >= k25_BATTERY_VOLTAGE)
        {
          deltaV = (k50_BATTERY_VOLTAGE - k25_BATTERY_VOLTAGE);
          deltaP = rv - k25_BATTERY_VOLTAGE;
          percentageFloorInRange = 25;
        }
        else
        {
          // The lowest band runs from 2.90 to 2.95 V, so 2.925 V gives 12.5.
          deltaV = (k25_BATTERY_VOLTAGE - kBATTERY_DEAD_VOLTAGE);
          deltaP = rv - kBATTERY_DEAD_VOLTAGE;
          percentageFloorInRange = 0;
        }
        return ((deltaP / deltaV) * 25) + percentageFloorInRange;
      }
    }
    public bool IsLowBattery(double realValue)
    {
      // Low is below 3.10 V, which falls inside the 50 percent band, so a low flag can coexist
      // with roughly 40 percent.
      return realValue < kBATTERY_LOW_VOLTAGE;
    }
  }
}
