/*
 * Computes dew point from a temperature and humidity pair instead of raw logger counts, so the raw
 * int Xfer refuses input and the double Xfer does the work; unit conversion in both directions
 * goes through the shared temperature unit.
 */
using System;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  public class DewPointSensor60 : DeviceSensors, ISensorInterface
  {
    public DewPointSensor60()
      : base(null, 3, (byte)AllSensorDescriptors.Dew_Point)
    {
      DisplayPattern = "###.##";
      Units = "°C";
      USUnits = "°F";
      SIUnits = "°C";
      SensorName = "Dew Point";
      Unit = LorraVex.Utilities.Units.Temperature;
    }
    public DewPointSensor60(ILogger logger, int decimalPlaces)
      : base(logger, decimalPlaces, (byte)AllSensorDescriptors.Dew_Point)
    {
      DisplayPattern = "###.##";
      Units = "°C";
      USUnits = "°F";
      SIUnits = "°C";
      SensorName = "Dew Point";
      Unit = LorraVex.Utilities.Units.Temperature;
    }

    public override DeviceSensors Clone()
    {
      DewPointSensor60 clone = new DewPointSensor60();
      // CloneData does not copy Unit, so it is carried over here.
      clone.Unit = Unit;
      CloneData(clone);
      return clone;
    }
    public override double ConvertToSIUnits(double inputValue)
    {
      return Unit.ToSI(inputValue);
    }

    public override double ConvertToUSUnits(double inputValue)
    {
      return Unit.ToUS(inputValue);
    }

    public override double Xfer(int[] rawData, bool convertUnits)
    {
      throw new NotSupportedException();
    }

    public override double Xfer(double[] realData, DynamicProperty calibration)
    {
      var tempC = realData[0];
      var rh = realData[1];
      // realData[0] is °C and realData[1] is RH percent; near-zero RH returns -273, and RH at or
      // above 100 means saturation, so dew point equals air temperature.
      if (rh < 0.000001) return (-273);
      else if (rh >= 100) return tempC;
      else
      {
        // Example: 20 °C and 50% gives vp ≈ 23.38, vpw ≈ 11.69 and dpc ≈ 9.3 °C.
        double vp = 6.1078 * Math.Pow(10, (7.5 * tempC) / (tempC + 237.3));
        double vpw = rh * vp / 100;
        double dpc = (-430.22 + 237.7 * Math.Log(vpw)) / (-Math.Log(vpw) + 19.08);
        return dpc;
      }
    }
  }
}
