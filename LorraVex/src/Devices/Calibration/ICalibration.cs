using System.Threading.Tasks;

namespace LorraVex.Devices.Calibration
{
    /// <summary>
    /// A sensor calibration run that the user steps through.
    /// </summary>
    public interface ICalibration
    {
        Task Start();
        Task Stop();
        Task Next();
        Task Back();
        Task Cancel();
        Task CancelReading();
    }
}
