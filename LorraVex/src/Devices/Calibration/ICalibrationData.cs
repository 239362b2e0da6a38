namespace LorraVex.Devices.Calibration
{
    /// <summary>
    /// The result of a calibration run, saved to the device.
    /// </summary>
    public interface ICalibrationData
    {
        System.DateTime Date { get; }
    }
}
