using System;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  /// <summary>
  /// Barimetric Pressure Data Logger (S-BPA500)
  /// </summary>
  public class BarometricPressureSensor2C : DeviceSensors
  {
    /// <summary>
    /// Barometric Sensor for HOBO RX3000 products. Subtracts the barometric value sent by the device.
    /// </summary>
    public BarometricPressureSensor2C()
      : base(null, 3, (byte)AllSensorDescriptors.Barometric_Pressure)
    {
      DisplayPattern = "###.####";
      Units = "kpa";
      USUnits = "psi";
      SIUnits = "kpa";
      Unit = LorraVex.Utilities.Units.Pressure;
    }
    /// <summary>
    /// Barometric Sensor for HOBO RX3000 products. Subtracts the barometric value sent by the device.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="decimalPlaces"></param>
    public BarometricPressureSensor2C(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.Barometric_Pressure)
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
      BarometricPressureSensor2C clone = new BarometricPressureSensor2C();
      CloneData(clone);
      return clone;
    }

    /// <summary>
    /// Raw data conversion is not supported by this sensor.
    /// </summary>
    /// <param name="rawData"></param>
    /// <returns></returns>
    public override double Xfer(int[] rawData, bool convertUnits)
    {
      // This sensor has no raw conversion; callers must use the double[] overload that takes an
      // already converted reading pair.
      throw new NotSupportedException();
    }
    /// <summary>
    /// This sensor's value obtained by subtracting the barometric value from the converted raw value.
    /// </summary>
    /// <param name="rawData"></param>
    /// <param name="calibration"></param>
    /// <returns></returns>
    public override double Xfer(double[] rawData, DynamicProperty calibration)
    {
      // Only rawData[0] is tested for the error marker; the result is rawData[1] minus rawData[0],
      // for example 101.3 and 100.0 give -1.3. Both elements must be present.
      if (rawData[0] == -888.888) return -888.888;
      else
        return rawData[1] - rawData[0];
    }
    /// <summary>
    /// Returns value in psi
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToUSUnits(double inputValue)
    {
      // Unlike the 32-bit pressure sensors, there is no -888.888 check here, so an error marker
      // would be converted like a real value.
      return Unit.ToUS(inputValue);
    }
    /// <summary>
    /// Returns value in kPa
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    public override double ConvertToSIUnits(double inputValue)
    {
      return Unit.ToSI(inputValue);
    }
  }
}
