/*
 * Bulk queue that takes devices, each with its password, to offload, and reports whether
 * offloading is running.
 */
using LorraVex.Bulk;
using LorraVex.Devices;

namespace NordeTor.BL.Interfaces
{
    public interface IBulkOffloadService: IBulkOperationService
    {
        bool Add(IDevice device, string password);

        bool IsOffloadIsInProgress { get; }
    }
}
