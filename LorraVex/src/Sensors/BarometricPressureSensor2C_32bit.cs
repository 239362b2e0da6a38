using System;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Barimetric Pressure Data Logger 
  /// </summary>
  internal class BarometricPressureSensor2C_32bit : DeviceSensors, ISensorInterface
  {
    /// <summary>
    /// Barometric Sensor for HOBO MX products. Subtracts the barometric value sent by the device.
    /// </summary>
    public BarometricPressureSensor2C_32bit()
  : base(null, 1, (byte)AllSensorDescriptors.Barometric_Pressure)
    {
      DisplayPattern = "###.####";
      Units = "mba";
      USUnits = "inw";
      SIUnits = "mba";
      Unit = LorraVex.Utilities.Units.BarometricPressure;
    }
    /// <summary>
    /// Barometric Sensor for HOBO RX3000 products. Subtracts the barometric value sent by the device.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="decimalPlaces"></param>
    public BarometricPressureSensor2C_32bit(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.Barometric_Pressure)
    {
      DisplayPattern = "###.####";
      Units = "mba";
      USUnits = "inw";
      SIUnits = "mba";
      Unit = LorraVex.Utilities.Units.BarometricPressure;
    }

    /// <summary>
    /// Creates a copy of the parameter being extended. To allow for inheritance, required to copy base members.
    /// </summary>
    /// <returns></returns>
    public override DeviceSensors Clone()
    {
      BarometricPressureSensor2C_32bit clone = new BarometricPressureSensor2C_32bit();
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
      // The int holds IEEE 754 float bits; the value is returned as read, with no SI conversion,
      // unlike the absolute pressure sensor.
      byte[] val = BitConverter.GetBytes(rawData[0]);
      float convertedValue = BitConverter.ToSingle(val, 0);
      return convertedValue;
    }
    /// <summary>
    /// Returns value in US units
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToUSUnits(double inputValue)
    {
      // Units here are mba and inw through the BarometricPressure unit, not the kpa and psi of the
      // 2C class.
      return Unit.ToUS(inputValue);
    }
    /// <summary>
    /// Returns value in SI units
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToSIUnits(double inputValue)
    {
      return Unit.ToSI(inputValue);
    }
  }
}
