/*
 * Holds a sensor's low and high alarm limits, trip actions and sample counts; the snake_case
 * property names become the JSON keys inside Sensor.
 */
namespace LorraVex.Cloud.Upload.Configuration
{
    public class Alarms
    {
        public bool low_alarm_enabled  { get; set; }
        public bool high_alarm_enabled { get; set; }
        public double low_alarm_value { get; set; }
        public double high_alarm_value { get; set; }
        public int samples_before_alarm { get; set; }
        public string trip_action { get; set; }
        public int samples_before_low_alarm { get; set; }
        public string low_alarm_trip_action { get; set; }
    }
}
