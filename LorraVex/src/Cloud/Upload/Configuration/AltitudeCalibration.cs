/*
 * Holds a sensor's altitude compensation settings; the snake_case names serialize unchanged as
 * JSON keys inside Sensor.
 */
namespace LorraVex.Cloud.Upload.Configuration
{
    public class AltitudeCalibration
    {
        public bool altitude_comp_enabled { get; set; }
        public double altitude { get; set; }
        public string altitude_units { get; set; }
        public string calibration_option { get; set; }
    }
}
