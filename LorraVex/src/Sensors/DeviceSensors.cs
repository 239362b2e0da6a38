using System;
using System.Reflection;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
  public abstract class DeviceSensors : ISensorInterface
  {
    public const string DEGREES = "°";
    public const string SQUARED = "²";
    public const string SUB2 = "₂";

    public string SensorName;
    public string DisplayPattern;

    protected ILogger _logger;
    protected int DecimalPlaces;

    public abstract DeviceSensors Clone();
    public abstract double Xfer(int[] rawData, bool convertUnits);
    public string Units { get; set; }

    public string USUnits
    {
      get;
      protected set;
    }
    public string SIUnits
    {
      get;
      protected set;
    }

    public IUnit Unit
    {
      get;
      protected set;
    }

    public virtual string LCDSIUnits
    {
      get => Unit.LCDSIUnit;
    }
    public virtual string LCDUSUnits
    {
      get => Unit.LCDUSUnit;
    }

    public virtual float HighConversionFactor
    {
      get
      {
        return Unit.HighConversionFactor;
      }
    }

    public virtual float LowConversionFactor
    {
      get
      {
        return Unit.LowConversionFactor;
      }
    }

    public virtual double RealHigh
    {
      get
      {
        // Requires a current session with sensor info for this SID and at least one range; only
        // the first range is consulted.
        return NorsaFen.Current.GetSensorInfoBySID(SID).SensorRanges[0].RealHigh;
      }
    }

    public virtual double RealLow
    {
      get
      {
        return NorsaFen.Current.GetSensorInfoBySID(SID).SensorRanges[0].RealLow;
      }
    }

    public virtual bool UsesRealForLimits()
    {
      return true;
    }

    /// <summary>
    /// Given a double and a display pattern (M80-004 rev 5 - Reference Pages 14:15)
    /// and returns it's formatted value
    /// </summary>
    /// <param name="Value">the reading value</param>
    /// <param name="DisplayPattern">the formatter - string.Format() string</param>
    /// <returns>sFormattedVal: the new format as a string.</returns>
    public static string FormatReading(double Value, string DisplayPattern)
    {
      string sFormattedVal;
      // A null or empty pattern falls through to Value.ToString().
      if (DisplayPattern != null && DisplayPattern.Length > 0)
      {
        //#:
        //Displays any digit in the corresponding position in the string. If there is no digit at that position
        //the # will display a zero.
        //.:
        //Decimal separator.  Separates the integer part from the fractional part
        //if the string contains '##0.00' for example:
        //The last 2 zeros as IFers for decimal fractional part to a final of 2 fractional positions, so:
        //           Value = 77.790935;  sFormattedVal would be 77.79
        //   Value = 67;         sFormattedVal would be 67.00  
        //   Value = 0.001;      sFormattedVal would be 0.00

        var splitPattern = DisplayPattern.Split('.');
        // No decimal point means the value is rounded to an integer.
        if (splitPattern.Length == 1) // ex. "##0"
        {
          var roundedNumber = Math.Round(Value, 0);
          sFormattedVal = String.Format("{0:0.}", roundedNumber);
        }
        else if (splitPattern.Length == 2) // ex.  "###.##" or "##.#####"
        {
          //H8 pattern covers 1 to 5 decimal places, X shows only 4
          var decimals = splitPattern[1].Length;
          // Rounding uses the length of the fractional part, so "###.####" gives 4 places;
          // Math.Round defaults to banker's rounding.
          var roundedNumber = Math.Round(Value, decimals);

          // Every fractional # becomes 0 so trailing zeros are kept, for example 67 with "###.##"
          // gives "67.00".
          splitPattern[1] = splitPattern[1].Replace('#', '0');
          // splitPattern[1] = "##" -> "00"
          // splitPattern[1] = "###" -> "000"

          sFormattedVal = String.Format("{0:0." + splitPattern[1] + "}", roundedNumber);
        }
        else
        {
          // A pattern with more than one decimal point is ignored.
          sFormattedVal = Value.ToString();
        }
      }
      else
      {
        sFormattedVal = Value.ToString();
      }

      return sFormattedVal;
    }

    /// <summary>
    /// Constructor of the base class.
    /// </summary>
    /// <param name="logger"></param>
    public DeviceSensors(ILogger logger, byte sid)
    {
      _logger = logger;
      // A null logger is replaced by the session's ILogger, so construction needs
      // NorsaFen.Current.
      if (_logger == null)
        _logger = NorsaFen.Current.GetInstance<ILogger>("");

      DecimalPlaces = 2;
      DisplayPattern = "##0.##"; // default 2 decimal place for reading
      Units = "";
      SID = sid;
    }
    /// <summary>
    /// Constructor of the base class
    /// </summary>
    public DeviceSensors(ILogger logger, int places, byte sid)
    {
      _logger = logger;
      if (_logger == null)
        _logger = NorsaFen.Current.GetInstance<ILogger>("");

      DecimalPlaces = places;
      // Builds one # per decimal place, so 3 places gives "##0.###"; subclasses usually overwrite
      // it afterwards.
      DisplayPattern = "##0.";
      for (int i = 0; i < places; i++)
        DisplayPattern += "#";
      Units = "";
      SID = sid;
    }
    /// <summary>
    /// Used to initialize a new sensor.
    /// </summary>
    /// <param name="clone"></param>
    public void CloneData(DeviceSensors clone)
    {
      // Unit and LCD labels are not copied here; a subclass whose Unit is not set by its
      // parameterless constructor must copy it itself.
      clone.SID = this.SID;
      clone.SensorName = SensorName;
      clone.DisplayPattern = DisplayPattern;
      clone.Units = Units;
      clone._logger = _logger;
      clone.DecimalPlaces = DecimalPlaces;
      clone.SIUnits = SIUnits;
      clone.USUnits = USUnits;
    }

    public byte SID { get; protected set; }

    public void SetILogger(ILogger logger)
    {
      _logger = logger;
    }

    public static Object CreateSensorInstance(string className)
    {
      Type executing_type = typeof(DeviceSensors);

      //Objects in C# have an assembly qualified name.  I don't need the whole name in order to get the object because
      //the assembly is already loaded, so I only need the assembly name to get the class info.
      TypeInfo typeInfo = executing_type.GetTypeInfo();
      Assembly executingAssembly = typeInfo.Assembly;
      // Only types in this assembly and in the LorraVex.Sensors namespace are found; an unknown
      // name returns null.
      string toInstantiate = "LorraVex.Sensors." + className;
      Type t = executingAssembly.GetType(toInstantiate);

      if (t != null)
        return Activator.CreateInstance(t);
      else
        return null;
    }

    public virtual double Xfer(int[] rawData) => this.Xfer(rawData, false);

    public virtual double Xfer(double[] rawData, Devices.Properties.DynamicProperty calibration)
    {
      return 0;
    }

    public virtual double Xfer(int rawData, double avgValue)
    {
      // Uses the reverse transfer of the average to find a midpoint raw value, then reports the
      // absolute difference between its reading and the average.
      int reverse = ReverseXferFunction(avgValue);
      double reverseAvgValue = avgValue;
      int deltaRawDataFromMidpoint = reverse - rawData;
      double newSensorReading = Xfer(deltaRawDataFromMidpoint);
      double accuravgValue = Math.Abs(newSensorReading - reverseAvgValue);
      return accuravgValue;
    }

    public virtual double Xfer(int rawData)
    {
      return this.Xfer(new int[] { rawData }, false);
    }

    public virtual double Xfer(int rawData, bool convertUnits)
    {
      return this.Xfer(new int[] { rawData }, convertUnits);
    }

    public virtual double ConvertToUSUnits(double inputValue)
    {
      return inputValue;
    }
    public virtual double ConvertToSIUnits(double inputValue)
    {
      return inputValue;
    }

    public double ConvertTemperatureToUSUnits(double inputValue)
    {
      return ((inputValue * 9.0 / 5.0) + 32);
    }

    public double ConvertTemperatureToSIUnits(double inputValue)
    {
      return (inputValue - 32.0) * 5.0 / 9.0;
    }

    // Temperature Xfer Funcions
    protected static double TempC(double raw, double fullRaw, double RB, double RM)
    {
      // Adds half a count to the integer raw value so it sits at the centre of its step.
      raw = (double)raw + 0.5;

      double resistance;

      // if RM is infinity try reading through a resistor 
      if (double.IsPositiveInfinity(RM))
      {
        // With RM infinite, a plain divider; raw must be below fullRaw or the divisor is zero or
        // negative.
        resistance = RB * raw / (fullRaw - raw);
      }
      else
      {
        // original model is 5 kOhm resistor + thermistor in parallel + a balance resistor
        // and directly connected to Vbat so did some voltage divider math to come up with
        // formula for xfer function using balance resistor and a voltage divider
        double resistorValue = 10000.0;
        // Maps raw into the divider ratio window; with RM 0 the window runs from 0.5 to 0.5, so
        // raw is ignored.
        double upperLimit = (resistorValue + RM) / (2 * resistorValue + RM);
        double lowerLimit = resistorValue / (2 * resistorValue + RM);
        double newRaw = lowerLimit + ((upperLimit - lowerLimit) * raw / fullRaw); // instead of a straight raw use a ratio

        resistance = RB * newRaw / (1 - newRaw);
      }

      // The polynomial is in the base 10 log of resistance in ohms; resistance must be positive.
      resistance = Math.Log10(resistance);

      double result = 560.112
          + (-267.344) * resistance
          + (51.576) * resistance * resistance
          + (-5.539) * resistance * resistance * resistance
          + (0.24814) * resistance * resistance * resistance * resistance;

      return result;
    }

    public virtual int ReverseXferFunction(double rawSensorValue)
    {
      return (int)rawSensorValue;
    }
    public virtual double Xfer(int value, double tempC, float[] coeffArray)
    {
      return 0;
    }

    internal virtual double Xfer(int value, double tempC, float[] coeffArray, int avgRawValue)
    {
      return 0;
    }
  }
}
