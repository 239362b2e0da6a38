using System;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Conductivity Sensor used in U24-001 and U24-001-10m
  /// </summary>
  public class ConductivitySensor51 : DeviceSensors, ISensorInterface
  {
    public ConductivitySensor51()
      : base(null, 1, (byte)AllSensorDescriptors.Conductivity)
    {
      DisplayPattern = "###.##";
      Units = "µS/cm";
      USUnits = "µS/cm";
      SIUnits = "µS/cm";
      Unit = LorraVex.Utilities.Units.Conductivity;
    }

    /// <summary>
    /// Conductivity Sensor used in U24-001 and U24-001-10m
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="decimalPlaces"></param>
    public ConductivitySensor51(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.Conductivity)
    {
      DisplayPattern = "###.##";
      Units = "µS/cm";
      USUnits = "µS/cm";
      SIUnits = "µS/cm";
      Unit = LorraVex.Utilities.Units.Conductivity;
    }

    /// <summary>
    /// Creates a copy of the parameter being extended. To allow for inheritance, required to copy base members.
    /// </summary>
    /// <returns></returns>
    public override DeviceSensors Clone()
    {
      ConductivitySensor51 clone = new ConductivitySensor51();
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
      // Raw Value is a float
      byte[] val = BitConverter.GetBytes(rawData[0]);
      // The int holds IEEE 754 single bits; the bytes are reinterpreted, not numerically cast.
      float convertedValue = BitConverter.ToSingle(val, 0);
      return convertedValue;
    }
    public override double ConvertToUSUnits(double inputValue)
    {
      return Unit.ToUS(inputValue);
    }
    public override double ConvertToSIUnits(double inputValue)
    {
      return Unit.ToSI(inputValue);
    }
  }
}
