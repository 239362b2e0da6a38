using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using LorraVex.Common;
using LorraVex.Devices.Calibration.Conductivity;
using LorraVex.HOBO;
using LorraVex.Utilities;

namespace LorraVex.Devices.Mock
{
    /// <summary>
    /// The mock's conductivity loggers (MX802, MX801): barometric pressure, water temperature,
    /// water pressure and conductivity, each a 32-bit float. Their probe stands in a solution and
    /// reads it 2 % high with its factory calibration; during a conductivity calibration it
    /// stands in the solution of the reference the user gives. The user calibration written to
    /// the logger (a JSON document sent in SETDATA packets and run by EXECUTEJSONCONFIGURATION)
    /// corrects its conductivity readings.
    /// </summary>
    public partial class MockNativeBleDevice
    {
        /// <summary>
        /// The conductivity loggers: MX802, and MX801 the model number after it.
        /// </summary>
        private const short CTD_MODEL = 0x2800;

        private const double FACTORY_CELL_ERROR = 1.02;

        private readonly List<byte> _jsonConfiguration = new List<byte>();

        /// <summary>
        /// Reference over measured conductivity, as the last user calibration gave it.
        /// </summary>
        private double _userCalibrationFactor = 1.0;

        /// <summary>
        /// Conductivity in µS/cm of the solution a conductivity logger's probe stands in.
        /// </summary>
        public double SolutionConductivity { get; set; } = 1413.0;

        private bool IsConductivityLogger => ModelNumber == CTD_MODEL || ModelNumber == CTD_MODEL + 1;

        private double FactoryConductivity => SolutionConductivity * FACTORY_CELL_ERROR;

        /// <summary>
        /// Room for the five points a calibration holds, each its temperature, reference and
        /// measured conductivity (floats).
        /// </summary>
        private const int CALIBRATION_POINTS_SIZE = 5 * 12;

        /// <summary>
        /// The conductivity calibration group of the header as the logger leaves the factory: no
        /// user calibration, dated at the reference date (seconds 0), and empty points.
        /// </summary>
        private void FactoryConductivityCalibration(Action<uint, byte[]> tag)
        {
            tag(HOBOHeaderTag.kTAG_CONDUCTIVITY_CALIBRATION, Array.Empty<byte>());
            tag(HOBOHeaderTag.kTAG_CALIBRATION_DATE, UtilityMethods.ConvertDateTimeToByteArray(UtilityMethods.dateForIntervalSinceIOSReference(0)));
            tag(HOBOHeaderTag.kTAG_CALIBRATION_POINTS, new byte[CALIBRATION_POINTS_SIZE]);
            tag(HOBOHeaderTag.kTAG_GROUP_END, Array.Empty<byte>());
        }

        /// <summary>
        /// Barometric pressure (mbar), water temperature (°C), water pressure (psi) at about a metre
        /// down, and the user-calibrated conductivity (µS/cm), as the bits of a float.
        /// </summary>
        private int ConductivityLoggerReading(int ordinal, int noise)
        {
            double[] values = { 1013.25, 20.0 + noise / 400.0, 16.12, FactoryConductivity * _userCalibrationFactor };
            return BitConverter.SingleToInt32Bits((float)values[Math.Min(Math.Max(ordinal, 1), 4) - 1]);
        }

        /// <summary>
        /// The advertisement's readings are records of a sensor id and a float (least significant
        /// byte first), the first channel of the definition first: here the conductivity alone (a
        /// conductivity logger's advertisement gives no battery level).
        /// </summary>
        private void AdvertiseConductivity(byte[] data)
        {
            data[11] = (byte)Sensors.AllSensorDescriptors.Conductivity;
            BitConverter.GetBytes(BitConverter.Int32BitsToSingle(ConductivityLoggerReading(4, 0))).CopyTo(data, 12);
        }

        /// <summary>
        /// Answers the conductivity calibration commands; null for the others.
        /// </summary>
        private byte[] AnswerConductivity(string commandName, byte[] bytes)
        {
            switch (commandName)
            {
                case "CONTROLCONDUCTIVITYCAL":
                    Messenger.Current.Unsubscribe<ConductivityCalibrationDataMessage>(StandInReference);
                    if (bytes[5] == (byte)Commands.DeviceCommands.CommandCONTROLCONDUCTIVITYCAL.ConductivityCAL_ControlType.TYPE_START)
                        Messenger.Current.Subscribe<ConductivityCalibrationDataMessage>(StandInReference);
                    return Echo(bytes, 0);

                case "GETCONDUCTIVITYCAL":
                    {
                        // The conductivity by the factory calibration, a big-endian float.
                        var reply = Echo(bytes, 4);
                        UtilityMethods.ConvertFloatToBytes((float)FactoryConductivity).CopyTo(reply, 4);
                        return reply;
                    }

                case "CommandSETDATA":
                    // Packet number in bytes 5 and 6 (the first is 1), length in 7 and 8, data from 9.
                    if (UtilityMethods.ExtractInteger(bytes, 5, 2) == 1)
                        _jsonConfiguration.Clear();
                    _jsonConfiguration.AddRange(bytes.Skip(9).Take(UtilityMethods.ExtractInteger(bytes, 7, 2)));
                    return Echo(bytes, 4);

                case "EXECUTEJSONCONFIGURATION":
                    ApplyUserCalibration();
                    return Echo(bytes, 0);

                default:
                    return null;
            }
        }

        /// <summary>
        /// While a conductivity calibration runs, the probe stands in the solution of the
        /// reference conductivity the reading was started with.
        /// </summary>
        private void StandInReference(ConductivityCalibrationDataMessage message)
        {
            if (message.RunState == RunState.Started && message.CurrentReading.ConductivitySolution > 0)
                SolutionConductivity = message.CurrentReading.ConductivitySolution;
        }

        /// <summary>
        /// Takes the user calibration's measured points (expected and measured conductivity,
        /// temperature): its readings are corrected by the mean ratio of expected to measured,
        /// and the header keeps the calibration. The document is run once, a repeat finds nothing.
        /// </summary>
        private void ApplyUserCalibration()
        {
            if (_jsonConfiguration.Count == 0)
                return;
            // The numbers are written with leading zeros ("07.5"), which a JSON reader refuses;
            // the logger reads each point's numbers as they stand.
            var text = System.Text.Encoding.ASCII.GetString(_jsonConfiguration.ToArray());
            _jsonConfiguration.Clear();
            var points = Regex.Matches(text, @"""expected"":([-\d.]+),""measured"":([-\d.]+),""temp"":([-\d.]+)").Cast<Match>()
                .Select(m => m.Groups.Cast<Group>().Skip(1).Select(g => double.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray())
                .Where(p => p[1] > 0).ToList();
            if (points.Count == 0)
                return;
            _userCalibrationFactor = points.Average(p => p[0] / p[1]);
            // The header keeps the calibration's date and points (temperature, reference, measured).
            var stored = points.Take(5).SelectMany(p => new[] { p[2], p[0], p[1] }).SelectMany(v => UtilityMethods.ConvertFloatToBytes((float)v)).ToList();
            stored.AddRange(new byte[CALIBRATION_POINTS_SIZE - stored.Count]);
            var memory = _memory;
            HOBOHeaderTag.ReplaceHeaderTagValue(ref memory, HOBOHeaderTag.kTAG_CALIBRATION_DATE, UtilityMethods.ConvertDateTimeToByteArray(DateTime.UtcNow));
            HOBOHeaderTag.ReplaceHeaderTagValue(ref memory, HOBOHeaderTag.kTAG_CALIBRATION_POINTS, stored.ToArray());
        }
    }
}
