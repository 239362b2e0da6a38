using System;
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Devices
{
    /// <summary>
    /// Sensor arithmetic shared by calibration, data files and configuration: pH from a pH
    /// electrode's millivolts, water depth from pressure and the pressures of water level alarms.
    /// </summary>
    public static partial class LoggerUtilities
    {
        /// <summary>
        /// Nernst slope of an ideal pH electrode in mV per pH unit per kelvin (59.16 mV at 25 °C).
        /// </summary>
        public const double NernstSlopePerKelvin = 0.1984;
        public const double KelvinOffset = 273.15;
        public const double Gravity = 9.80665;

        /// <summary>
        /// The nominal pH of the calibration buffers, in the order of the buffer types.
        /// </summary>
        private static readonly double[] Buffers = { 7.0, 4.0, 10.0 };

        /// <summary>
        /// mV to pH at the given temperature in °C; an ideal electrode reads 0 mV at pH 7.
        /// </summary>
        public static double bufferpH(double mv, double tempC) => 7.0 - mv / (NernstSlopePerKelvin * (tempC + KelvinOffset));

        /// <summary>
        /// Buffer type (0: pH 7, 1: pH 4, 2: pH 10) nearest to the given pH.
        /// </summary>
        public static int bufferTypeForPH(double pH)
        {
            int nearest = 0;
            for (int i = 1; i < Buffers.Length; i++)
                if (Math.Abs(pH - Buffers[i]) < Math.Abs(pH - Buffers[nearest])) nearest = i;
            return nearest;
        }

        private static double NominalBuffer(Calibration.pH.IPHCalibrationReading reading) => Buffers[bufferTypeForPH(reading.BufferPH)];

        /// <summary>
        /// Electrode offset: the mV read in the pH 7 buffer.
        /// </summary>
        public static double Offset(Calibration.pH.IPHCalibrationReading reading) => reading.Mv;

        /// <summary>
        /// Electrode slope between two points in different buffers, as a fraction of the ideal
        /// slope at their mean temperature (1.0 for an ideal electrode, 0.98 for 98 % of it), as
        /// the logger and its data files keep it.
        /// </summary>
        public static double Slope(Calibration.pH.IPHCalibrationReading first, Calibration.pH.IPHCalibrationReading second)
        {
            double pHDifference = NominalBuffer(second) - NominalBuffer(first);
            double idealMvPerPH = NernstSlopePerKelvin * ((first.TempC + second.TempC) / 2 + KelvinOffset);
            return pHDifference == 0 ? 0 : (first.Mv - second.Mv) / pHDifference / idealMvPerPH;
        }

        /// <summary>
        /// Largest distance in mV from the ideal reading of a step's buffer that still counts as
        /// that buffer.
        /// </summary>
        public const double ValidMvWindow = 60.0;

        /// <summary>
        /// True when the mV fits the buffer of the calibration step: pH 7 for the offset, pH 4 for
        /// the first point and pH 10 for the second.
        /// </summary>
        public static bool IsCalibrationReadingValid(double mv, Calibration.pH.CalibrationState state)
        {
            double expectedPH = state == Calibration.pH.CalibrationState.Point1 ? 4.0 : state == Calibration.pH.CalibrationState.Point2 ? 10.0 : 7.0;
            double expectedMv = (7.0 - expectedPH) * NernstSlopePerKelvin * (25.0 + KelvinOffset);
            return Math.Abs(mv - expectedMv) <= ValidMvWindow;
        }

        /// <summary>
        /// Largest spread in mV of the latest readings of a stable electrode.
        /// </summary>
        public const double StableMvSpread = 1.0;

        public static bool IsCalibrationReadingsStable(List<Calibration.pH.IPHCalibrationReading> readings)
        {
            if (readings == null || readings.Count == 0) return false;
            return readings.Max(r => r.Mv) - readings.Min(r => r.Mv) <= StableMvSpread;
        }

        /// <summary>
        /// Water depth in metres over a pressure sensor reading the given water pressure in kPa,
        /// for water of the given density in kg/m³.
        /// </summary>
        public static double WaterDepth(double pressureKPa, double waterDensity) => pressureKPa * 1000.0 / (waterDensity * Gravity);

        /// <summary>
        /// How far the alarm water level lies from the reference water level.
        /// </summary>
        public static double WaterLevelAlarmDeltaValue(double waterLevel, double referenceWaterLevel) => waterLevel - referenceWaterLevel;

        /// <summary>
        /// Pressure in kPa at which a water level alarm trips: the reference pressure plus the
        /// pressure of the water column of the alarm's level change.
        /// </summary>
        public static double PressureAlarmValue(double levelDelta, double waterDensity, double referencePressureKPa) => referencePressureKPa + waterDensity * Gravity * levelDelta / 1000.0;

        /// <summary>
        /// Water level at which a water level alarm trips: the reference level plus the alarm's
        /// distance from it.
        /// </summary>
        public static double WaterLevelAlarmValue(double levelDelta, double referenceWaterLevel) => referenceWaterLevel + levelDelta;

        /// <summary>
        /// Days after which a sensor calibration is due again.
        /// </summary>
        public const int CalibrationValidDays = 30;

        /// <summary>
        /// True when the calibration is older than CalibrationValidDays.
        /// </summary>
        public static bool IsCalibrationOld(DateTime calibrationDate, short modelNumber) => (DateTime.UtcNow - calibrationDate.ToUniversalTime()).TotalDays > CalibrationValidDays;
    }

    /// <summary>
    /// Checks of the readings of a conductivity calibration.
    /// </summary>
    public static class LoggerUtilitiesConductivity
    {
        /// <summary>
        /// True when the logger's conductivity lies within the given fraction of the reference
        /// solution's conductivity.
        /// </summary>
        public static bool IsCalibrationReadingValid(double conductivityFactoryCal, double conductivitySolution, double validFraction)
            => Math.Abs(conductivityFactoryCal - conductivitySolution) <= Math.Abs(conductivitySolution) * validFraction;

        /// <summary>
        /// True when the readings' conductivity spreads by at most the allowed percent of their
        /// mean and their temperature by at most the allowed degrees.
        /// </summary>
        public static bool IsCalibrationReadingsStable(List<Calibration.Conductivity.IConductivityCalibrationReading> readings, float conductivityAllowedDeltaPercent, float temperatureAllowedDelta)
        {
            if (readings == null || readings.Count == 0) return false;
            double mean = readings.Average(r => r.ConductivityFactoryCal);
            double spread = readings.Max(r => r.ConductivityFactoryCal) - readings.Min(r => r.ConductivityFactoryCal);
            double tempSpread = readings.Max(r => r.TempC) - readings.Min(r => r.TempC);
            return spread <= Math.Abs(mean) * conductivityAllowedDeltaPercent / 100.0 && tempSpread <= temperatureAllowedDelta;
        }
    }
}
