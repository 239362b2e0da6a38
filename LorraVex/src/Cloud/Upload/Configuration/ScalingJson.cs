/*
 * Holds forward and reverse coefficient arrays for a sensor's scaling.
 */
namespace LorraVex.Cloud.Upload.Configuration
{
    public class ScalingJson
    {
        public double[] revCoefficients { get; set; }
        public double[] fwdCoefficients { get; set; }
    }
}
