using System;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Differential Pressure Sensor.
  /// </summary>
  public class DifferentialPressureSensor2A : DeviceSensors
  {
    /// <summary>
    /// Cast unchecked to int for comparison, since the raw data arrives as signed ints.
    /// </summary>
    private const uint kRAW_SENSOR_ERROR = 0xc45e3852;

    /// <summary>
    /// Differential Pressure Sensor.
    /// </summary>
    public DifferentialPressureSensor2A()
      : base(null, 3, (byte)AllSensorDescriptors.Differential_Pressure)
    {
      DisplayPattern = "###.####";
      Units = "kpa";
      USUnits = "psi";
      SIUnits = "kpa";//temporarily the same as ddkpa
      Unit = LorraVex.Utilities.Units.Pressure;
    }
    /// <summary>
    /// Differential Pressure Sensor.
    /// </summary>
    public DifferentialPressureSensor2A(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.Differential_Pressure)
    {
      DisplayPattern = "###.####";
      Units = "kpa";
      USUnits = "psi";
      SIUnits = "kpa";//temporarily the same as ddkpa
      Unit = LorraVex.Utilities.Units.Pressure;
    }

    /// <summary>
    /// Creates a copy of the parameter being extended. To allow for inheritance, required to copy base members.
    /// </summary>
    /// <returns></returns>
    public override DeviceSensors Clone()
    {
      DifferentialPressureSensor2A clone = new DifferentialPressureSensor2A();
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
      //Raw data is in float IEEE 754
      if (rawData[0] == unchecked((int)kRAW_SENSOR_ERROR))
      {
        // this is the error code but by the time it is 
        // returned the error as been truncated 
        return -888.888;
      }
      else
      {
        // The int holds IEEE 754 single bits; the error pattern must be checked before
        // reinterpreting, or it would decode as an ordinary float.
        byte[] val = BitConverter.GetBytes(rawData[0]);
        float convertedValue = BitConverter.ToSingle(val, 0);
        // The result passes through ConvertToSIUnits whatever convertUnits says.
        convertedValue = (float)ConvertToSIUnits(convertedValue);
        return convertedValue;
      }
    }

    public override double Xfer(int rawData, double avgValue)
    {
      // The error pattern is checked here too because this override skips the base midpoint logic
      // and decodes the value directly.
      if (rawData == unchecked((int)kRAW_SENSOR_ERROR))
      {
        // this is the error code but by the time it is 
        // returned the error as been truncated 
        return -888.888;
      }
      else
      {
        var realValue = this.Xfer(new int[] { rawData });
        return realValue;
      }
    }

    /// <summary>
    /// Convert value from logger default inH2O to Units Prees psi unit
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToUSUnits(double inputValue)
    {
      return Unit.ToUS(inputValue);
    }
    /// <summary>
    /// Convert value from user preferred Units Prees psi unit to logger default FS100 unit.
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToSIUnits(double inputValue)
    {
      return Unit.ToSI(inputValue);
    }
  }
}
