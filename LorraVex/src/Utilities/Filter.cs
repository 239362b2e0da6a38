/*
 * Holds one device filter: a filter type plus one value. Each constructor sets the type and
 * exactly one of the string, double or integer values, leaving the other two at their defaults.
 */
namespace LorraVex.Utilities
{
    public class Filter
    {
        public Filter(DeviceFilterType filterType, string filterValue)
        {
            FilterType = filterType;
            FilterStringValue = filterValue;
        }

        public Filter(DeviceFilterType filterType, double filterValue)
        {
            FilterType = filterType;
            FilterDoubleValue = filterValue;
        }

        public Filter(DeviceFilterType filterType, int filterValue)
        {
            FilterType = filterType;
            FilterIntegerValue = filterValue;
        }

        public DeviceFilterType FilterType { get; set; }

        public string FilterStringValue { get; set; }

        public double FilterDoubleValue { get; set; }

        public int FilterIntegerValue { get; set; }
    }
}
