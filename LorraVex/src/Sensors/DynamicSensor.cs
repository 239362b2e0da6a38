/*
 * Sets up a sensor from its one-byte SID and converts between raw 16-bit readings and real values.
 * SetupSensor does the setup: it maps the SID to a sensor type, the type to a unit object and the
 * SID to a transfer type, then fills the real and raw range ends and builds the linear forward and
 * reverse coefficients. Xfer and ReverseXferFunction branch on the transfer type to a linear,
 * light or temperature-curve conversion. Every constructor and UpdateSensor end in SetupSensor, so
 * new scaling settings are applied by calling UpdateSensor. The range ends come from the shared
 * SensorDefProperties.SensorTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors 
{
	/// <summary>
	/// One class serves many SIDs: type, unit, unit strings and conversion are all chosen at setup
	/// from the SID.
	/// </summary>
	public class DynamicSensor : DeviceSensors
    {
        #region Fields
        SENSOR_TYPEID _sensorType;         //Sensor Type lookup using SID
        TransferType _tranferType;        //Transfer conversion type
        /// <summary>
        /// Real value at the top of the selected range. It is loaded from the sensor table, or kept
        /// from UpdateSensor when custom scaling is on.
        /// </summary>
        double _sensorRealHigh;
        double _sensorRealLow;
        /// <summary>
        /// NaN means no custom end is set, so EvaluateRawHigh/Low keep the full raw span.
        /// </summary>
        double _sensorCustomRealHigh = Double.NaN;
        double _sensorCustomRealLow = Double.NaN;
        /// <summary>
        /// Index into the table entry's SensorRanges. It is set only through UpdateSensor and
        /// starts at 0.
        /// </summary>
        int _selectedRange;
        double _sensorRawHigh;           //raw value for internal rage high
        double _sensorRawLow;            //raw value for internal rage low
        /// <summary>
        /// The fixed raw span runs from 0 to UInt16.MaxValue (65535), the full unsigned 16-bit
        /// reading.
        /// </summary>
        double SENSOR_RAW_LOW = 0.0;
        double SENSOR_RAW_HIGH = UInt16.MaxValue - 0;
        double _slope;                   //Mx + b (y = mx + b)
        double _intercept;               //b

        bool _allowsCustomeScaling = false;
        /// <summary>
        /// When true, the real range ends and unit strings given to UpdateSensor are kept instead
        /// of being reloaded from the table and unit.
        /// </summary>
        bool _isUsingCustomScaling = false;

        // Coeffients for Polynomial Function
        double[] _forwardCoeff = null;
        /// <summary>
        /// In both arrays index 0 is the constant term and index i multiplies the input raised to
        /// the power i. SetupSensor rebuilds both.
        /// </summary>
        double[] _reverseCoeff = null;
        #endregion

        #region Properties
        // Forward Coefficients Readonly
        public double[] ForwardCoeffients
        {
            // Returns the live array rather than a copy, so a caller that edits it changes later
            // Xfer results.
            get { return _forwardCoeff; }
        }

        // Reverse Coefficients Readonly
        public double[] ReverseCoeffients
        {
            get { return _reverseCoeff; }
        }

        // Override for the Scaled High value
        public override double RealHigh
        {
            get
            {
                return _sensorRealHigh;
            }
        }

        // Overrride for the Scaled Low 
        public override double RealLow
        {
            get
            {
                return _sensorRealLow;
            }
        }

        // Overrirde string from IUnit
        public override string LCDSIUnits
        {
            get
            {
                return Unit.LCDSIUnit;
            }
        }

        // Overrirde string from IUnit
        public override string LCDUSUnits
        {
            get
            {
                return Unit.LCDUSUnit;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// SID 0xfe is one of the SIDs that SetupSensor skips, so only type and unit are set
        /// (Unknown here). No ranges or coefficients are computed.
        /// </summary>
        public DynamicSensor():base(null,3,0xfe)
        {
            _logger.Debug("DynamicSensor.ctor: constructing empty Dynamic Sensor");
            DisplayPattern = "##.#";
            Units = "";
            USUnits = "";
            SIUnits = "";
            _sensorType = SENSOR_TYPEID.TYPE_Unknown;
            SetupSensor();
        }

        /// <summary>
        /// Type, unit, unit strings and coefficients all follow from sid. If the sensor table is
        /// loaded and has no entry for sid, the First lookups in SetupSensor throw
        /// InvalidOperationException.
        /// </summary>
        public DynamicSensor(byte sid)
            : base(null,3,sid)
        {
            _logger.Debug(string.Format("DynamicSensor.ctor: constructing dynamic sensor with sid {0}", sid)); 
            DisplayPattern = "##.#";
            Units = "";
            USUnits = "";
            SIUnits = "";
            _sensorType = SENSOR_TYPEID.TYPE_Unknown;
            SetupSensor();
        }

        /// <summary>
        /// sensorType and unit only seed the display pattern and unit strings. SetupSensor then
        /// reassigns the type and Unit from the SID, and for SIDs it does not skip it also resets
        /// the unit strings.
        /// </summary>
        public DynamicSensor(SENSOR_TYPEID sensorType, IUnit unit, byte sid)
            : base(null,3,sid)
        {
            _logger.Debug(string.Format("DynamicSensor.ctor: constructing dynamic sensor with sid {0} sensorType {1} unit {2}", sid, sensorType, unit));
            Unit = unit;
            if (Unit != null)
            {
                DisplayPattern = Unit.DisplayPattern;
                USUnits = Unit.USUnit;
                SIUnits = Unit.SIUnit;
            }
            Units = "";
            _sensorType = sensorType;
            SetupSensor();
        }

        /// <summary>
        /// No SID is passed, so SID is whatever the base constructor sets. The given unit strings
        /// survive only if that SID is one SetupSensor skips.
        /// </summary>
        public DynamicSensor(string usUnit, string siUnit):base(null,3)
        {
            _logger.Debug("DynamicSensor.ctor: constructing dynamic sensor with usUnit " + usUnit + " siUnit " + siUnit);
            DisplayPattern = "##.#";
            Units = "";
            USUnits = usUnit;
            SIUnits = siUnit;
            _sensorType = SENSOR_TYPEID.TYPE_Unknown;
            SetupSensor();
        }

        /// <summary>
        /// Starts from a default SID 0xfe instance and lets CloneData copy the base state. It then
        /// copies the computed fields directly so SetupSensor is not re-run; the coefficient arrays
        /// are shared by reference with the original.
        /// </summary>
        public override DeviceSensors Clone()
        {
            DynamicSensor returnValue = new DynamicSensor();
            this.CloneData(returnValue);

            returnValue.Unit = this.Unit;
            returnValue._sensorType = this._sensorType;
            returnValue._tranferType = this._tranferType;
            returnValue._sensorRawHigh = this._sensorRawHigh;
            returnValue._sensorRawLow = this._sensorRawLow;
            returnValue._sensorRealHigh = this._sensorRealHigh;
            returnValue._sensorRealLow = this._sensorRealLow;
            returnValue._allowsCustomeScaling = this._allowsCustomeScaling;
            returnValue._slope = this._slope;
            returnValue._intercept = this._intercept;
            returnValue._selectedRange = this._selectedRange;
            returnValue._forwardCoeff = this._forwardCoeff;
            returnValue._reverseCoeff = this._reverseCoeff;

            return returnValue;
        }
        #endregion

        #region Functions

        /// <summary>
        /// Stores the caller's scaling choices and re-runs SetupSensor. scaledHigh and scaledLow
        /// persist only with custom scaling, a null table or a skipped SID, because
        /// EvaluateRealHigh/Low otherwise reload them. userCustomHigh/Low rescale the raw ends and
        /// NaN keeps 0..65535. The parameter names shadow the unit properties, hence this., and
        /// those strings are applied only with custom scaling.
        /// </summary>
        public void UpdateSensor(byte sid, bool isUsingCustomScaling, double userCustomHigh = Double.NaN, double userCustomLow = Double.NaN, double scaledHigh = 0.0, double scaledLow = 0.0, string SIUnits = "", string USUnits = "", int selectedRange = 0)
        {
            _logger.Debug(string.Format("DynamicSensor.UpdateSensor: Discovered SID = {0}, scaledHigh = {1}, scaledLow = {2}", sid, scaledHigh, scaledLow));
            SID = sid;
            _isUsingCustomScaling = isUsingCustomScaling;
            _sensorRealHigh = scaledHigh;
            _sensorRealLow = scaledLow;

            _sensorCustomRealHigh = userCustomHigh;
            _sensorCustomRealLow = userCustomLow;
            _selectedRange = selectedRange;
            if (isUsingCustomScaling)
            {
                this.SIUnits = SIUnits;
                this.USUnits = USUnits;
            }

            SetupSensor();
        }
        /// <summary>
        /// Order matters. AssociateUnits switches on the type that AssociateType sets, and the
        /// transfer type and all four range ends must exist before the coefficient calculations
        /// read them.
        /// </summary>
        private void SetupSensor()
        {
            AssociateType();
            AssociateUnits();
            // SIDs 0xff, 0xfd and 0xfe get only a type and unit. Their ranges, unit strings and
            // coefficients stay as they were.
            if ((SID == 0xff) || (SID == 0xfd) || (SID == 0x0fe))
            { }
            else
            {

                EvaluateTransferType();
                EvaluateRealHigh();
                EvaluateRealLow();
                EvaluateRawHigh();
                EvaluateRawLow();
                // Without custom scaling the unit strings come from the unit chosen by
                // AssociateUnits. SID 0x8f (143), an AC current SID, is given mA for both instead.
                if (!_isUsingCustomScaling)
                {
                    if (SID != 0x8f)
                    {
                        SIUnits = Unit.SIUnit;
                        USUnits = Unit.USUnit;
                    }
                    else
                    {
                        SIUnits = USUnits = "mA";
                    }
                }
                // Reverse runs after forward and also writes _slope and _intercept, so after setup
                // those fields hold the real-to-raw line.
                _forwardCoeff = CalculatForwardCoefficients();
                _reverseCoeff = CalculatReverseCoefficients();
                _logger.Debug(string.Format("DynamicSensor.SetupSensor: Associated Type = {0}, Units = {1} scaledHigh = {2}, scaledLow = {3} rawHigh = {4}, rawLow = {5}", _sensorType, Unit, _sensorRealHigh, _sensorRealLow, _sensorRawHigh, _sensorRawLow));
            }
        }

        /// <summary>
        /// Uses the unit object picked by AssociateUnits, so the conversion follows whatever the
        /// SID selected.
        /// </summary>
        public override double ConvertToUSUnits(double inputValue)
        {
            return Unit.ToUS(inputValue);
        }

        public override double ConvertToSIUnits(double inputValue)
        {
            return Unit.ToSI(inputValue);
        }

        /// <summary>
        /// SID 48 decodes as exponent/mantissa light data and SIDs 144, 149 and 150 use the
        /// temperature curve. Every other SID uses the linear polynomial built from the range ends.
        /// </summary>
        private void EvaluateTransferType()
        {
            switch (SID)
            {
                case 48:
                    _tranferType = TransferType.Light;
                    break;
                case 144:
                case 149:
                case 150:
                    _tranferType = TransferType.TempCurve;
                    break;
                default:
                    _tranferType = TransferType.Polynomial;
                    break;
            }
        }
        /// <summary>
        /// AssociateUnits then picks Unit from the type set here. Unlisted SIDs, including 0xfd,
        /// 0xfe and 0xff, become TYPE_Unknown.
        /// </summary>
        private void AssociateType()
        {
            switch (SID)
            {
                case 138:
                case 139:
                case 140:
                case 141:
                case 142:
                    _sensorType = SENSOR_TYPEID.TYPE_ACCurrent;
                    break;
                case 130:
                case 132:
                case 133:
                case 134:
                    _sensorType = SENSOR_TYPEID.TYPE_Voltage;
                    break;
                case 143:
                    _sensorType = SENSOR_TYPEID.TYPE_ACCurrent;
                    break;
                case 36:
                case 45:
                case 66:
                    _sensorType = SENSOR_TYPEID.TYPE_Humidity;
                    break;
                case 48:
                    _sensorType = SENSOR_TYPEID.TYPE_Light;
                    break;
                case 33:
                case 34:
                case 35:
                case 41:
                case 47:
                case 50:
                case 54:
                case 62:
                case 144:
                case 149:
                case 150:
                    _sensorType = SENSOR_TYPEID.TYPE_Temperature;
                    break;
                case 152:
                case 153:
                    _sensorType = SENSOR_TYPEID.TYPE_Voltage;
                    break;
                case 155:
                case 156:
                case 157:
                case 158:
                case 202:
                case 203:
                case 204:
                case 205:
                case 206:
                case 207:
                    _sensorType = SENSOR_TYPEID.TYPE_AirVelocity;
                    break;
                case 40:
                case 194:
                    _sensorType = SENSOR_TYPEID.TYPE_CO2;
                    break;
                case 161:
                case 162:
                    _sensorType = SENSOR_TYPEID.TYPE_CompressedAirflow;
                    break;
                case 165:
                case 166:
                    _sensorType = SENSOR_TYPEID.TYPE_DCCurrent;
                    break;
                case 182:
                case 183:
                case 184:
					_sensorType = SENSOR_TYPEID.TYPE_DifferentialPressure;
                    break;
                case 176:
                case 177:
                case 178:
					_sensorType = SENSOR_TYPEID.TYPE_GaugePressure;
                    break;
                case 208:
                    _sensorType = SENSOR_TYPEID.TYPE_Power;
                    break;
                case 198:
                    _sensorType = SENSOR_TYPEID.TYPE_VolatileOgranicCompound;
                    break;
                default:
                    _sensorType = SENSOR_TYPEID.TYPE_Unknown;
                    break;
            }
        }

        /// <summary>
        /// Picks the shared unit object for the current type; unknown or unlisted types get the
        /// Unknown unit.
        /// </summary>
        private void AssociateUnits()
        {
            switch (_sensorType)
            {
                case SENSOR_TYPEID.TYPE_Temperature:
                    Unit = LorraVex.Utilities.Units.Temperature;
                    break;
                case SENSOR_TYPEID.TYPE_Humidity:
                    Unit = LorraVex.Utilities.Units.Humidity;
                    break;
                case SENSOR_TYPEID.TYPE_Pressure:
                case SENSOR_TYPEID.Type_AbsolutePressure:
                case SENSOR_TYPEID.Type_BarometricPressure:
                    Unit = LorraVex.Utilities.Units.Pressure; 
                    break;
                case SENSOR_TYPEID.TYPE_CO2:
                    Unit = LorraVex.Utilities.Units.CO2;
                    break;
                case SENSOR_TYPEID.TYPE_Light:
                    Unit = LorraVex.Utilities.Units.Light;
                    break;
                case SENSOR_TYPEID.TYPE_DCCurrent:
                    Unit = LorraVex.Utilities.Units.DCCurrent;
                    break;
                case SENSOR_TYPEID.TYPE_ACCurrent:
                    Unit = LorraVex.Utilities.Units.ACCurrent;
                    break;
                case SENSOR_TYPEID.TYPE_Voltage:
                    Unit = LorraVex.Utilities.Units.Voltage;
                    break;
                case SENSOR_TYPEID.TYPE_AirVelocity:
                    Unit = LorraVex.Utilities.Units.AirVelocity;
                    break;
                case SENSOR_TYPEID.TYPE_CompressedAirflow:
                    Unit = LorraVex.Utilities.Units.CompressedAirflow;
                    break;
                case SENSOR_TYPEID.TYPE_DifferentialPressure:
                    Unit = LorraVex.Utilities.Units.DifferentialPressure;
                    break;
                case SENSOR_TYPEID.TYPE_GaugePressure:
                    Unit = LorraVex.Utilities.Units.GaugePressure;
                    break;
                case SENSOR_TYPEID.TYPE_Power:
                    Unit = LorraVex.Utilities.Units.Power;
                    break;
                case SENSOR_TYPEID.TYPE_VolatileOgranicCompound:
                    Unit = LorraVex.Utilities.Units.VolatileOrganicCompound;
                    break;
                case SENSOR_TYPEID.TYPE_Unknown:
                default:
                    Unit = LorraVex.Utilities.Units.Unknown;
                    break;

            }
            // SensorName is overwritten on every setup, so the displayed name follows the SID.
            SensorName = Unit.UnitName;
        }

        /// <summary>
        /// Lists SIDs that count as compatible: always 0xfd and the SID itself, plus 133 for the
        /// first group or 143 for the second. For example, 176 gives {253, 176, 133} and 40 gives
        /// {253, 40}; passing 0xfd lists it twice.
        /// </summary>
        public static int[] CompatibleSensorList(int SID)
        {
            List<int> returnValue = new List<int>() { 0xfd, SID };

            switch (SID)
            {
                case 152:
                case 153:
                case 155:
                case 156:
                case 157:
                case 158:
                case 165:
                case 176:
                case 177:
                case 178:
                case 182:
                case 183:
                case 184:
                case 202:
                case 203:
                case 204:
                case 205:
                case 206:
                case 207:
                    returnValue.Add(133);
                    break;
                case 161:
                case 162:
                case 166:
                case 198:
                case 208:
                    returnValue.Add(143);
                    break;
            }
            
            return returnValue.ToArray();
        }

        /// <summary>
        /// Both early returns keep the current _sensorRealHigh: the value set earlier when no table
        /// is loaded, or the one from UpdateSensor under custom scaling.
        /// </summary>
        private void EvaluateRealHigh()
        {
            if (SensorDefProperties.SensorTable == null)
                return;

            if (_isUsingCustomScaling)
                return;

            // First throws InvalidOperationException when no table entry has this SID, and the
            // index throws when _selectedRange is outside SensorRanges.
            SensorDefProperties.SensorInfo itemSensor = SensorDefProperties.SensorTable.First(s => s.SID == SID);
            SensorDefProperties.SensorInfo.SensorRange capabilities = itemSensor.SensorRanges[_selectedRange];
            _sensorRealHigh = capabilities.RealHigh;

        }
        /// <summary>
        /// Does the same as EvaluateRealHigh for the low end of the selected range.
        /// </summary>
        private void EvaluateRealLow()
        {
            if (SensorDefProperties.SensorTable == null)
                return;

            if (_isUsingCustomScaling)
                return;

            SensorDefProperties.SensorInfo itemSensor = SensorDefProperties.SensorTable.First(s => s.SID == SID);
            SensorDefProperties.SensorInfo.SensorRange capabilities = itemSensor.SensorRanges[_selectedRange];
            _sensorRealLow = capabilities.RealLow;

        }
        /// <summary>
        /// Scales a custom low in the same way as EvaluateRawHigh; NaN keeps the raw low at 0.
        /// </summary>
        private void EvaluateRawLow()
        {
            if (!Double.IsNaN(_sensorCustomRealLow))
            {
                SensorDefProperties.SensorInfo itemSensor = SensorDefProperties.SensorTable.First(s => s.SID == SID);
                SensorDefProperties.SensorInfo.SensorRange capabilities = itemSensor.SensorRanges[_selectedRange];
                double RAW_RANGE = SENSOR_RAW_HIGH - SENSOR_RAW_LOW;
                _sensorRawLow = SENSOR_RAW_LOW + (_sensorCustomRealLow * RAW_RANGE / capabilities.AlarmHigh);
            }
            else
                _sensorRawLow = SENSOR_RAW_LOW;
        }

        /// <summary>
        /// A custom high sets the raw top in proportion to the range's AlarmHigh: custom 50 with
        /// AlarmHigh 100 gives 0 + 50 * 65535 / 100 = 32767.5. NaN keeps 65535.
        /// </summary>
        private void EvaluateRawHigh()
        {
            if (!Double.IsNaN(_sensorCustomRealHigh))
            {
                SensorDefProperties.SensorInfo itemSensor = SensorDefProperties.SensorTable.First(s => s.SID == SID);
                SensorDefProperties.SensorInfo.SensorRange capabilities = itemSensor.SensorRanges[_selectedRange];
                double RAW_RANGE = SENSOR_RAW_HIGH - SENSOR_RAW_LOW;
                _sensorRawHigh = SENSOR_RAW_LOW + (_sensorCustomRealHigh * RAW_RANGE / capabilities.AlarmHigh);
            }
            else
                _sensorRawHigh = SENSOR_RAW_HIGH;
        }
        /// <summary>
        /// Builds raw-to-real {intercept, slope} for the line through (rawLow, realLow) and
        /// (rawHigh, realHigh). With real 0..100 and raw 0..65535, slope = 100 / 65535 ≈ 0.0015259
        /// and intercept = 0, so raw 32768 reads about 50.0. Light and TempCurve sensors get {0.0},
        /// which Xfer does not use for them. Equal raw ends divide by zero and give infinity or
        /// NaN.
        /// </summary>
        public double[] CalculatForwardCoefficients()
        {
            if (_tranferType != TransferType.Polynomial) return new double[]{0.0};

            _slope = (_sensorRealHigh - _sensorRealLow) / (_sensorRawHigh - _sensorRawLow);
            _intercept = _sensorRealLow - (_slope * _sensorRawLow);
            _logger.Debug(string.Format("DynamicSensor.CalculateForwardCoefficients: HighReal : {0}, LowReal : {1}, HighRaw : {2}, LowRaw : {3}, Intercept : {4}, Slope : {5}", _sensorRealHigh, _sensorRealLow, _sensorRawHigh, _sensorRawLow, _intercept, _slope));
            return new double[] { _intercept, _slope };
        }

        /// <summary>
        /// Inverse line for real-to-raw. With the same ranges, slope = 65535 / 100 = 655.35 and
        /// intercept = 0, so 50.0 maps to 32767.5, which PolynomialReverseXfer truncates to 32767.
        /// </summary>
        public double[] CalculatReverseCoefficients()
        {
            if (_tranferType != TransferType.Polynomial) return new double[] { 0.0 };

            _slope = (_sensorRawHigh - _sensorRawLow) / (_sensorRealHigh - _sensorRealLow);
            _intercept = _sensorRawLow - (_sensorRealLow * _slope);
            return new double[] { _intercept, _slope };
        }

        public double GetRealValueAsPercentage(double realValue)
        {
            return 45;
        }

        /// <summary>
        /// Branches on the transfer type chosen from the SID. Only rawData[0] is read, so an empty
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double returnValue = 0.0;
            switch (_tranferType)
            {
                case TransferType.Polynomial:
                    returnValue = PolynomialXfer(rawData[0]);
                    break;
                case TransferType.Light:
                    returnValue = LightXfer(rawData[0]);
                    break;
                case TransferType.TempCurve:
                    returnValue = TempCurveXfer(rawData[0]);
                    break;
            }

            return returnValue;
        }
        /// <summary>
        /// Light has no reverse branch here, so SID 48 returns 0 along with any type other than
        /// Polynomial and TempCurve.
        /// </summary>
        public override int ReverseXferFunction(double rawSensorValue)
        {
            switch (_tranferType)
            {
                case TransferType.Polynomial:
                    return PolynomialReverseXfer(rawSensorValue);
                case TransferType.TempCurve:
                    return TempCurveReverseXfer(rawSensorValue);
                default:
                    return 0;
            }
        }

        //Light Xfer is normally used with the out door light sensor SID = 0x30
        //Convert a raw Uint16 value to a float in LUX units
        private double LightXfer(int rawSensorValue)
        {
            //12 bit data value
            Double Exponent = ((rawSensorValue & 0xF000) >> 12);
            // The low 12 bits are the mantissa and bits 12-15 the exponent; any bits above 15 are
            // masked off.
            Double Mantissa = (rawSensorValue & 0x0FFF);
            // lux = 0.01 * 2^exponent * mantissa. For example, raw 0x2100 gives exponent 2 and
            // mantissa 256, so 0.01 * 4 * 256 = 10.24 lux.
            Double floatValue = (Double)(0.01 * Math.Pow(2.0, Exponent) * Mantissa);

            return floatValue;
        }
        /// <summary>
        /// Turns the raw reading into a resistance, applies 1/T = c0 + c1·ln R + c2·(ln R)^3 to get
        /// kelvin, then subtracts ZeroKLevel.
        /// </summary>
        private double TempCurveXfer(int rawValue)
        {
            _logger.Debug(string.Format("DynamicSensor.TempCurveXfer: Entered SID = {0}, RawValue = {1}", SID, rawValue));
            Double __TempC_Coef0 = 1.02618067755298e-3;
            Double __TempC_Coef1 = 2.39666246466716e-4;
            Double __TempC_Coef2 = 1.54558443560888e-7;
			Double ZeroKLevel = 273.16;
			Double R1 = 10000.0;
			Double RawMax = Math.Pow(2.0, 16.0) - 1.0;
			
            // The count is taken at the middle of its step, and the divider ratio raw / (RawMax -
            // raw) scaled by R1 gives RT. Raw 32767 gives 32767.5 / 32767.5 * 10000 = 10000.
            Double RT =  rawValue + 0.5;
            RT =  (RT / (RawMax - RT)) * R1;
            
			Double LnRT = Math.Log(RT);
			
            // For RT = 10000, ln RT ≈ 9.2103, so the sum ≈ 0.0033543 and Kelvins ≈ 298.12. The
            // method then returns about 24.96.
            Double Kelvins = 1.0 / (__TempC_Coef0 + (__TempC_Coef1 * LnRT) + (__TempC_Coef2 * Math.Pow(LnRT,3.0)));
			Kelvins = Kelvins - ZeroKLevel;
			
			_logger.Debug(string.Format("DynamicSensor.TempCurveXfer: Exit SID = {0}, Converted Temp = {1}", SID, Kelvins));
            return Kelvins;
        }
        /// <summary>
        /// Inverts the curve. With x = ln R, c2·x^3 + c1·x + (c0 - 1/T) = 0 is a depressed cubic,
        /// solved by Cardano's formula x = cbrt(q - A) - cbrt(q + A), where A = (c0 - 1/T)/(2·c2),
        /// B = (c1/(3·c2))^3 and q = sqrt(B + A^2).
        /// </summary>
        private int TempCurveReverseXfer(double realValue)
        {
            Double __TempC_Coef0 = 1.02618067755298e-3;
            Double __TempC_Coef1 = 2.39666246466716e-4;
			Double __TempC_Coef2 = 1.54558443560888e-7;
			Double ZeroKLevel = 273.16;
			Double R1 = 10000.0;
			Double RawMax = Math.Pow(2.0, 16.0) - 1.0;


            Double KT = realValue + ZeroKLevel;
            Double A = (__TempC_Coef0 - (1 / (KT))) / (2 * __TempC_Coef2);
            Double B = __TempC_Coef1 / (3 * __TempC_Coef2);
			B = Math.Pow(B, 3);
			Double u = Math.Pow(A,2);
			Double d = B + u;
			Double q = Math.Pow(d, 0.5);
			// Since B > 0, q is larger than |A|, so both bases are non-negative and the fractional
			// Math.Pow calls do not return NaN.
			B = Math.Pow(q - A, 1/3.0);
			u = Math.Pow(q + A, 1/3.0);
			d = B - u;
			Double tempX = Math.Exp(d);
            // Reverses the divider: raw = RawMax·R / (R1 + R) - 0.5. R = 10000 gives 32767.5 - 0.5
            // = 32767, and the int cast then truncates toward zero.
            Double rawValue = ((RawMax * tempX) / (R1 + tempX)) - 0.5;
            _logger.Debug(string.Format("DynamicSensor.TempCurveXfer: Entered SID = {0}, result = {1}, RealValue = {2}", SID, rawValue, realValue));
			return (int)rawValue;
        }

        /// <summary>
        /// Sums coeff[i]·raw^i over _forwardCoeff and skips zero terms. With the two-element array
        /// this is intercept + slope·raw.
        /// </summary>
        private double PolynomialXfer(int rawValue)
        {
            double[] forward = _forwardCoeff;

            Double returnValue = 0.0;
            int exponent = 0;

            foreach (double coeff in forward)
            {
                if (coeff != 0.0)
                {
                    returnValue = returnValue + coeff * (Double)(Math.Pow(rawValue, exponent));
                }
                exponent++;
            }
            _logger.Debug(string.Format("DynamicSensor.TempCurveXfer: Exit SID = {0}, Converted Value = {1}, RawValue = {2}", SID, returnValue, rawValue));

            return returnValue;
        }
        /// <summary>
        /// Does the same sum over _reverseCoeff; the int cast truncates toward zero, so 32767.9
        /// becomes 32767.
        /// </summary>
        private int PolynomialReverseXfer(double realValue)
        {
            double[] reverse = _reverseCoeff;

            double returnValue = 0.0;
            int exponent = 0;

            foreach (double coeff in reverse)
            {
                if (coeff != 0.0)
                {
                    returnValue = returnValue + coeff * Math.Pow(realValue, exponent);
                }
                exponent++;
            }
            _logger.Debug(string.Format("DynamicSensor.PolynomialReverseXfer: Exit SID = {0}, Converted Value = {1}, RawValue = {2}", SID, returnValue, realValue));

            return (int)returnValue;
        }
        public override float HighConversionFactor
        {
            get { return Unit.HighConversionFactor; }
        }

        public override float LowConversionFactor
        {
            get { return Unit.LowConversionFactor; }
        }

        public TransferType TransferType {get{return _tranferType;}}
        public SENSOR_TYPEID SensorType { get { return _sensorType; } }
        #endregion
    }
}
