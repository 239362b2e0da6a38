/*
 * Stores version, job and serial details reported for a sensor. CompareTo tests whether two
 * statuses match rather than ordering them.
 */
using LorraVex.Devices;
using System;

namespace LorraVex.Sensors
{
    public class SensorStatus : ISensorStatus, IComparable
    {
        public Int16 ModelNumber { get; internal set; }
        public Int16 HardwareRevision { get; internal set; }
        public Int16 FirmwareRevision { get; internal set; }
        public uint JobId { get; internal set; }
        public uint SerialNumber { get; internal set; }
        public IJobInfo JobInfo { get; internal set; }

        public int CompareTo(object obj)
        {
            if (obj is ISensorStatus)
            {
                var statusTo = obj as ISensorStatus;
             
                // The result is 1 only when hardware revision, firmware revision and job id are
                // all equal, and JobInfo is either null or compares to the other's JobInfo as 1.
                // ModelNumber and SerialNumber are ignored, and any object that is not an
                // ISensorStatus gives 0.
                if (this.HardwareRevision != statusTo.HardwareRevision || this.FirmwareRevision != statusTo.FirmwareRevision || this.JobId != statusTo.JobId || (this.JobInfo != null && this.JobInfo.CompareTo(statusTo.JobInfo) != 1))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }

}
