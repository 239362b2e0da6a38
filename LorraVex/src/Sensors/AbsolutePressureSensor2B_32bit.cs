using System;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
  
  /// <summary>
  /// Absolute Pressure Data Logger (S-PRESA+)
  /// </summary>
  public class AbsolutePressureSensor2B_32bit : DeviceSensors, ISensorInterface
  {
    /// <summary>
    /// Absolute pressure sensor.
    /// </summary>
    public AbsolutePressureSensor2B_32bit()
      : base(null, 1, (byte)AllSensorDescriptors.Absolute_Pressure32bit)
    {
      DisplayPattern = "###.####";
      Units = "kpa";
      USUnits = "psi";
      SIUnits = "kpa";
      Unit = LorraVex.Utilities.Units.Pressure;
    }
    /// <summary>
    /// Absolute pressure sensor.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="decimalPlaces"></param>
    public AbsolutePressureSensor2B_32bit(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.Absolute_Pressure32bit)
    {
      DisplayPattern = "###.####";
      Units = "kpa";
      USUnits = "psi";
      SIUnits = "kpa";
      Unit = LorraVex.Utilities.Units.Pressure;
    }

    /// <summary>
    /// Creates a copy of the parameter being extended. To allow for inheritance, required to copy base members.
    /// </summary>
    /// <returns></returns>
    public override DeviceSensors Clone()
    {
      AbsolutePressureSensor2B_32bit clone = new AbsolutePressureSensor2B_32bit();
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
      // The int carries the bits of an IEEE 754 single; reinterpreting the bytes, not casting,
      // recovers the float the device sent.
      byte[] val = BitConverter.GetBytes(rawData[0]);
      float convertedValue = BitConverter.ToSingle(val, 0);
      // The float is passed through the SI conversion before being returned, so the result depends
      // on Unit.ToSI and convertUnits is never consulted.
      convertedValue = (float)ConvertToSIUnits(convertedValue);
      return convertedValue;
    }

    /// <summary>
    /// Convert value from logger default (DS 4355-U FSR 100 (kPa)) to Units Pres psi unit
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToUSUnits(double inputValue)
    {
      // -888.888 marks an error reading and is passed through unchanged so the marker is not
      // scaled into a plausible pressure.
      if (inputValue == -888.888) return -888.888;
      else
        return Unit.ToUS(inputValue);
    }

    /// <summary>
    /// Convert value from user preferred Units Prees psi unit to logger default FSR 100 units.
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToSIUnits(double inputValue)
    {
      // Same error marker check as the US conversion; the exact value must match what the Xfer
      // paths return.
      if (inputValue == -888.888) return -888.888;
      else
        return Unit.ToSI(inputValue);
    }
  }
}
