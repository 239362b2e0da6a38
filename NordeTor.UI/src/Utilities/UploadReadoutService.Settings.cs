namespace NordeTor.UI.Utilities
{
    public partial class UploadReadoutService
    {
        /// <summary>Aborts the queued read-out uploads (settings, clear data).</summary>
        public void ClearQueue()
        {
            ReadoutUploadFileService.Clear();
        }
    }
}
