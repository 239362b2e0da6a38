using System.Linq;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.Services.ReadoutUploadFileService
{
    /// <summary>The queue's answers to the upload settings changing.</summary>
    public partial class ReadoutUploadFileQueue
    {
        /// <summary>Uploads on: the stored read-outs are queued again. Off: queued uploads are aborted.</summary>
        public void OnUploadDataChanged(bool uploadData)
        {
            if (uploadData)
                CommandUtility.SafeFireAndForget(OnStoragePermissionGranted(), null, true);
            else
                Clear();
        }

        /// <summary>The upload work waiting for a network checks again whether it may go on.</summary>
        public void OnWiFiOnlyChanged(bool wifiOnly)
        {
            GalraLio.AppMessenger.Publish(new ApplicationSettingsChangedMessage("WifiOnly"));
        }

        /// <summary>Aborts every queued upload and empties the list; the files stay stored.</summary>
        public void Clear()
        {
            foreach (var item in QueuedFiles.ToList())
                RemoveQueuedItem(item);
        }
    }
}
