/*
 * Gives shipment calls that each take the organization id and answer with a CloudResult. Shipment
 * details can be looked up by shipment number, configuration id or serial number.
 */
using System.Threading.Tasks;

namespace LorraVex.Cloud
{
    /// <summary>
    /// Creates shipments and reads their details from the cloud.
    /// </summary>
    public interface IShipmentService
    {
        Task<CloudResult> CreateShipment(long organizationId, object requestModel);
        Task<CloudResult> GetShipmentLocations(long organizationId);
        Task<CloudResult> GetShipmentDetailsFromShipmentNumber(long organizationId, long shipmentNumber);
        Task<CloudResult> GetShipmentDetailsFromConfigId(long organizationId, long configId);
        /// <summary>
        /// Unlike the other lookups, the serial number is passed as text rather than a long.
        /// </summary>
        Task<CloudResult> GetShipmentDetailsFromSerialNumber(long organizationId, string serialNumber);
    }
}
