using System;

namespace LorraVex.Sensors
{
    /// <summary>
    /// A sensor's transfer function: raw counts to a reading, and readings between SI and US
    /// units.
    /// </summary>
    public interface ISensorInterface
    {
        double Xfer(int[] rawData, bool convertUnits);
        double ConvertToUSUnits(double inputValue);
        double ConvertToSIUnits(double inputValue);
    }

    /// <summary>
    /// A battery channel: its voltage as a charge percentage and whether it is low.
    /// </summary>
    public interface ISensorBatteryInterface
    {
        double GetRealValueAsPercentage(double realValue);
        bool IsLowBattery(double realValue);
    }

    /// <summary>
    /// Hardware, firmware and job of a smart sensor, as GETSENSORINFO and GETJOBSTATUS read them.
    /// </summary>
    public interface ISensorStatus : IComparable
    {
        Int16 ModelNumber { get; }
        Int16 HardwareRevision { get; }
        Int16 FirmwareRevision { get; }
        uint JobId { get; }
        uint SerialNumber { get; }
        IJobInfo JobInfo { get; }
    }

    /// <summary>
    /// A sensor's job: what it does and whether it is running.
    /// </summary>
    public interface IJobInfo
    {
        uint JobId { get; }
        JobType JobType { get; }
        JobState JobState { get; }
        byte Status { get; }

        /// <summary>
        /// 1 when the other job has the same id, type, state and status, else 0.
        /// </summary>
        int CompareTo(IJobInfo other);
    }

    /// <summary>
    /// A sensor job as GETJOBSTATUS reports it.
    /// </summary>
    public class JobInfo : IJobInfo
    {
        public uint JobId { get; internal set; }
        public JobType JobType { get; internal set; }
        public JobState JobState { get; internal set; }
        public byte Status { get; internal set; }

        public int CompareTo(IJobInfo other)
        {
            return other != null && other.JobId == JobId && other.JobType == JobType && other.JobState == JobState && other.Status == Status ? 1 : 0;
        }
    }

    /// <summary>
    /// Kind of job a sensor runs (byte 4 of the GETJOBSTATUS reply).
    /// </summary>
    public enum JobType : byte
    {
        JOB_TYPE_NONE = 0,
        JOB_TYPE_REALTIME = 1
    }

    /// <summary>
    /// State of a sensor's job (byte 5 of the GETJOBSTATUS reply).
    /// </summary>
    public enum JobState : byte
    {
        JOB_STATE_IDLE = 0,
        JOB_STATE_ACTIVE = 1
    }

    /// <summary>
    /// Sensor ids of the sensors whose classes name them by kind; each is the hex number in the
    /// sensor's class name.
    /// </summary>
    public enum AllSensorDescriptors : byte
    {
        CO2 = 0x28,
        Differential_Pressure = 0x2A,
        Absolute_Pressure32bit = 0x2B,
        Barometric_Pressure = 0x2C,
        Conductivity = 0x51,
        Dew_Point = 0x60,
        BatteryInfo = 0x7F
    }
}
