/*
 * Holds a sensor's name, bit size, enabled flag and array of dependency numbers, set once by the
 * constructor and read back through getters.
 */
namespace LorraVex.HOBO
{
    public class HOBOSensorInformation
    {
        private string SensorName;
        private int SensorBitsize;
        private bool SensorEnabled;
        private int[] SensorDependsOn;

        public HOBOSensorInformation(string name, int bitsize, bool enabled, int[] dependencies)
        {
            SensorName = name;
            SensorBitsize = bitsize;
            SensorEnabled = enabled;
            // The array reference is kept, not copied, so edits to the caller's array or to the
            // one getSensorDependsOn returns change this object.
            SensorDependsOn = dependencies;
        }

        public string getSensorName()
        {
            return SensorName;
        }

        public int getSensorBitsize()
        {
            return SensorBitsize;
        }

        public bool isSensorEnabled()
        {
            return SensorEnabled;
        }

        public int[] getSensorDependsOn()
        {
            return SensorDependsOn;
        }
    }
}
