/*
 * Stores the temperature and two conductivity values of one calibration reading, which are set by
 * the constructor or replaced in place by UpdateReading.
 */
namespace LorraVex.Devices.Calibration.Conductivity
{
    public class ConductivityCalibrationReading : IConductivityCalibrationReading
    {
        public double TempC { get; private set; } = 0;
        public double ConductivityFactoryCal { get; private set; } = 0;
        public double ConductivitySolution { get; set; } = 0;

        public ConductivityCalibrationReading()
        {
            TempC = 0;
            ConductivityFactoryCal = 0;
            ConductivitySolution = 0;
        }

        public ConductivityCalibrationReading(double tempC, double condFC, double condSln)
        {
            TempC = tempC;
            ConductivityFactoryCal = condFC;
            ConductivitySolution = condSln;
        }

        /// <summary>
        /// When called through CalibrationPoint.UpdateReading, the mV value arrives as condFC and
        /// the buffer pH as condSln.
        /// </summary>
        internal void UpdateReading(double tempC, double condFC, double condSln)
        {
            TempC = tempC;
            ConductivityFactoryCal = condFC;
            ConductivitySolution = condSln;
        }
    }
}
