/*
 * Holds a sensor's low and high burst limits and whether each limit is enabled.
 */
namespace LorraVex.Cloud.Upload.Configuration
{
    public class Burst
    {
        public bool burst_low_enabled { get; set; }
        public bool burst_high_enabled { get; set; }
        public double burst_low_limit { get; set; }
        public double burst_high_limit { get; set; }
    }
}
