/*
 * Marks an upload as configuration or readout data, and UploadWorkItem passes it unchanged to its
 * post-upload callback.
 */
namespace NordeTor.BL.Bulk.WorkItems
{
    public enum UploadType
    {
        Configuration = 0,
        Readout = 1,
    }
}
