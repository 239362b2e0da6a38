using System.Threading;
using System.Threading.Tasks;
using LorraVex.Devices;

namespace LorraVex.Firmware
{
    public partial class FirmwareManager
    {
        /// <summary>
        /// After new firmware the logger restarts: connect to it again, which reads its
        /// properties anew, unless the update's own reconnection left it connected.
        /// </summary>
        private async Task InitialiseDevice(IDevice device, CancellationToken cancellationToken)
        {
            var telnotroDevice = (Device)device;
            if (!telnotroDevice.IsConnected)
                await telnotroDevice.Connect(string.Empty, cancellationToken);
        }
    }
}
