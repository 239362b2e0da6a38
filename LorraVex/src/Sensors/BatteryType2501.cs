using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Battery Battery Type 1.3. Used by the Hobo Pendant P/N: UA-002-64 Waterproof
  /// </summary>
  public class BatteryType2501 : DeviceSensors, ISensorInterface, ISensorBatteryInterface
  {
    const float kBATTERY_100_VOLTAGE = (float)1.60;
    const float kBATTERY_75_VOLTAGE = (float)1.32;
    const float kBATTERY_50_VOLTAGE = (float)1.23;
    const float kBATTERY_25_VOLTAGE = (float)1.05;
    const float kBATTERY_0_VOLTAGE = (float)0.8;
    const float kBATTERY_SCALE_1 = (float)0.0112;
    const float kBATTERY_SCALE_2 = (float)0.00356;
    const float kBATTERY_SCALE_3 = (float)0.00716;
    const float kBATTERY_SCALE_4 = (float)0.00996;
    readonly double FullRaw = Math.Pow(2, 8) - 1;

    /// <summary>
    /// Battery Battery Type 1.3. Used by the Hobo Pendant P/N: UA-002-64 Waterproof
    /// </summary>
    public BatteryType2501()
      : base(null, 1, (byte)AllSensorDescriptors.BatteryInfo)
    {
      DisplayPattern = "##.#";
      Units = "%";
    }
    /// <summary>
    /// Battery Battery Type 1.3. Used by the Hobo Pendant P/N: UA-002-64 Waterproof
    /// </summary>
    public BatteryType2501(ILogger logger, int decimalPlaces)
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
      BatteryType2501 clone = new BatteryType2501();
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
      // Example: raw 180 gives 180 / 138.93, about 1.30 V.
      return rawData[0] / (double)138.93;
    }
    public double GetRealValueAsPercentage(double realValue)
    {
      var rv = realValue;
      double deltaV = 0;
      double floorVoltageInRange = 0;
      double percentageFloorInRange = 0;
      if (rv >= kBATTERY_100_VOLTAGE)
        return 100;
      if (rv >= kBATTERY_75_VOLTAGE)
      {
        // The scale constants are volts per percent for each band; 0.0112 * 25 = 0.28, which is
        // 1.60 minus 1.32.
        deltaV = kBATTERY_SCALE_1;
        floorVoltageInRange = kBATTERY_75_VOLTAGE;
        percentageFloorInRange = 75;
      }
      else if (rv >= kBATTERY_50_VOLTAGE)
      {
        deltaV = kBATTERY_SCALE_2;
        floorVoltageInRange = kBATTERY_50_VOLTAGE;
        percentageFloorInRange = 50;
      }
      else if (rv >= kBATTERY_25_VOLTAGE)
      {
        deltaV = kBATTERY_SCALE_3;
        floorVoltageInRange = kBATTERY_25_VOLTAGE;
        percentageFloorInRange = 25;
      }
      else if (rv >= kBATTERY_0_VOLTAGE)
      {
        deltaV = kBATTERY_SCALE_4;
        floorVoltageInRange = kBATTERY_0_VOLTAGE;
        percentageFloorInRange = 0;
      }
      else
        return 0;

      // Example: 1.30 V gives 50 + (1.30 - 1.23) / 0.00356, about 69.7. Band scales are not all
      // exact fits, so band edges may not join smoothly.
      return percentageFloorInRange + ((rv - floorVoltageInRange) / deltaV);
    }
    public bool IsLowBattery(double realValue)
    {
      // Low is flagged below the 25 percent threshold of 1.05 V.
      return realValue < kBATTERY_25_VOLTAGE;
    }
  }
}
